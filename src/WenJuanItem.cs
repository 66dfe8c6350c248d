/*
 * Builds one survey question: SetData writes the title and clones the hidden option template once
 * per '|'-separated answer, stacking the clones 50 units apart below the title. Clicking a clone
 * toggles its selectSp marker, either as a single or a multiple choice, and tells the pop panel to
 * recheck completeness. GetAnswerIndex reads the markers back as 1-based indices.
 */
using System.Collections.Generic;
using UnityEngine;
using Config.ConfigObj;
using System;

public class WenJuanItem : BaseUIItem
{
    public UILabel titleLabel;
    public GameObject xuanXiangObj;

    public WenJuanConfig currConfig;

    private List<GameObject> xuanXiangList = new List<GameObject>();

    public override void Awake()
    {
        base.Awake();
        var r = this.GetComponent<UIReference>();
        if (r != null)
        {
            titleLabel = r.ObjectList[0].GetComponent<UILabel>();
            xuanXiangObj = r.ObjectList[1];
            xuanXiangObj.SetActive(false);
        }
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public int SetData(WenJuanConfig config)
    {
        currConfig = config;
        if (config != null)
        {
            titleLabel.text = config.Id + "." + config.question;
        }
        return GetXuanXiang(config.answer);
    }

    /// <summary>
    /// 获取问卷选项
    /// </summary>
    /// <param name="answerStr"></param>
    /// <returns></returns>
    private int GetXuanXiang(string answerStr)
    {
        string[] answerStrArr = answerStr.Split('|');
        // Integer division by a 50-unit row height. A title 100 high counts as 2 rows, and one 120
        // high also counts as 2.
        int titleRowNum = titleLabel.height / 50;
        for (int i = 0; i < answerStrArr.Length; i++)
        {
            if (xuanXiangObj != null)
            {
                GameObject xuanXiang = Instantiate(xuanXiangObj);
                xuanXiang.transform.parent = xuanXiangObj.transform.parent;
                xuanXiang.transform.localScale = Vector3.one;
                // Each option sits below the title rows. With 2 title rows, option i lands at
                // template y minus 100 minus 50 times i. The method then returns the option count
                // plus 2.
                xuanXiang.transform.localPosition = new Vector3(xuanXiangObj.transform.localPosition.x,
                    xuanXiangObj.transform.localPosition.y - titleRowNum * 50 - i * 50,
                    0);
                xuanXiang.transform.Find("titleLabel").GetComponent<UILabel>().text = answerStrArr[i];
                xuanXiang.transform.Find("selectSp").gameObject.SetActive(false);
                xuanXiang.SetActive(true);
                xuanXiangList.Add(xuanXiang);
                xuanXiang.AddComponent<MyUIButtonListener>().onClick = SelectXuanXiangHandler;
            }
        }
        return answerStrArr.Length + titleRowNum;
    }

    private void SelectXuanXiangHandler(GameObject go)
    {
        if (go != null)
        {
            // Option 0 means single choice. All markers are cleared first, so the check below
            // always passes and the clicked option always ends up selected.
            if (currConfig.option == 0)
            {
                foreach (GameObject tmpGo in xuanXiangList)
                {
                    if (tmpGo != null)
                    {
                        tmpGo.transform.Find("selectSp").gameObject.SetActive(false);
                    }
                }
                if (!(go.transform.Find("selectSp").gameObject.activeInHierarchy))
                {
                    go.transform.Find("selectSp").gameObject.SetActive(true);
                }
            }
            else
            {
                // Any other option value toggles the clicked marker on its own, allowing several
                // answers.
                if (!(go.transform.Find("selectSp").gameObject.activeInHierarchy))
                {
                    go.transform.Find("selectSp").gameObject.SetActive(true);
                }
                else
                {
                    go.transform.Find("selectSp").gameObject.SetActive(false);
                }
            }
            if (WenJuan2PopPanel.instance != null)
            {
                WenJuan2PopPanel.instance.CheckAnswerOver();
            }
        }
    }

    public string GetAnswerIndex()
    {
        string answerStr = String.Empty;
        for (int i = 0; i < xuanXiangList.Count; i++)
        {
            GameObject tmpGo = xuanXiangList[i];
            if (tmpGo.transform.Find("selectSp").gameObject.activeInHierarchy)
            {
                // Selected options are joined as 1-based indices with '*'. Picking the first and
                // third builds "*1*3", which becomes "1*3". With nothing selected the result stays
                // empty.
                answerStr = answerStr + "*" + (i + 1);
            }
        }
        if (answerStr != string.Empty)
        {
            answerStr = answerStr.Substring(1);
        }
        return answerStr;
    }
}
