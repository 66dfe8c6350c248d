/*
 * Builds a survey popup under the UI root. On wake it clones the Scroll/Item template once per
 * WenJuanConfig entry, stacking each below the last by the row count SetData returns, and wires
 * the close and submit buttons. Submitting sends every question's id and answer, then destroys the
 * popup.
 */
using System.Collections.Generic;
using Config.ConfigObj;
using UnityEngine;

/// <summary>
/// Survey popup: one question item (WenJuanItem) per WenJuanConfig row, one under another; the
/// submit button shows once every question has an answer and sends the answers.
/// </summary>
public class WenJuan2PopPanel : MonoBehaviour
{
    public static WenJuan2PopPanel instance;

    public List<WenJuanItem> Items = new List<WenJuanItem>();

    private GameObject submit;

    public static void Show()
    {
        GameUtils.GetUIItem<WenJuan2PopPanel>(UICenter.instance.Root);
    }

    void Awake()
    {
        instance = this;
        submit = transform.Find("Submit").gameObject;
        submit.AddComponent<MyUIButtonListener>().onClick = go =>
        {
            // The answers are flattened in question order as id then answer index, so two
            // questions give four entries.
            List<object> answers = new List<object>();
            foreach (WenJuanItem item in Items)
            {
                answers.Add(item.currConfig.Id);
                answers.Add(item.GetAnswerIndex());
            }
            NetworkUpdater.instance.SendWenJuan(null, answers.ToArray());
            Destroy(gameObject);
        };
        transform.Find("Close").gameObject.AddComponent<MyUIButtonListener>().onClick = go => Destroy(gameObject);
        GameObject template = transform.Find("Scroll/Item").gameObject;
        Vector3 pos = template.transform.localPosition;
        foreach (WenJuanConfig config in WenJuanConfig.Get())
        {
            GameObject go = Instantiate(template);
            go.transform.parent = template.transform.parent;
            go.transform.localScale = Vector3.one;
            // pos starts at the template's place, and a question taking 3 rows moves the next one
            // 150 units down.
            go.transform.localPosition = pos;
            go.name = "Question" + config.Id;
            go.SetActive(true);
            WenJuanItem item = go.AddComponent<WenJuanItem>();
            // SetData gives the rows the item takes, 50 units each.
            pos.y -= 50 * item.SetData(config);
            Items.Add(item);
        }
        CheckAnswerOver();
    }

    void OnDestroy()
    {
        // Clears the static only if it still points here, so a newer popup's instance is kept.
        if (instance == this)
            instance = null;
    }

    public void CheckAnswerOver()
    {
        // With no items, over stays true and submit shows.
        bool over = true;
        foreach (WenJuanItem item in Items)
            over &= item.GetAnswerIndex() != string.Empty;
        submit.SetActive(over);
    }
}
