using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Digests for passwords sent to the server.
/// </summary>
public class SecretInfo
{
    /// <summary>The MD5 of text's UTF-8 bytes as 32 lower-case hex digits.</summary>
    public static string ToMd5(string text)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
