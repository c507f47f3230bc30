/*
 * Lets a template element choose which row of a table rect to focus. Setup resolves the templated
 * subviews symbol through the view's replacements and parses it into prefab ids, then sets
 * setupDone. Subclasses implement IndexToFocus against a list of prefab ids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;

public abstract class AbstractTemplateAssetTableRectScroller : MonoBehaviour, ITemplateAssetElement
{
    [TemplateSymbolAttribute(Config.TemplateSymbolType.TemplatePrefabList)]
    public string subviewsList;
    [NonSerialized]
    public bool setupDone = false;
    public TableRect.TableRectScrollPosition scrollPosition = TableRect.TableRectScrollPosition.Middle;
    protected List<string> templatePrefabIds= new List<string>();

    public abstract int IndexToFocus(List<string> prefabIds);
    public Scene analyticsFromScene { get; set; }
    public string analyticsFromInfo { get; set; }

    public virtual void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
    {
        var replacedSubViewsList = view.GetReplacement(subviewsList, false);

        // A null or empty replacement keeps the current list, which starts out empty.
        if (!string.IsNullOrEmpty(replacedSubViewsList))
        {
            templatePrefabIds = TemplateUtilities.StringToTemplatePrefabIdList(replacedSubViewsList);
        }

        setupDone = true;
    }
}
