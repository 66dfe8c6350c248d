/// <summary>
/// Sprite names of small shared icons.
/// </summary>
public class ResNameTool
{
    /// <summary>The sex icon: 1 male, 2 female, anything else none.</summary>
    public static string GetSex(int sex)
    {
        if (sex == 1)
            return "sex_male";
        if (sex == 2)
            return "sex_female";
        return "sex_none";
    }
}
