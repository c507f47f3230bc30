/*
 * Fills its RectTransform with child items built by a data source, sizing each through a
 * LayoutElement, and hands them back to the source on reload. Both the source and the item list
 * are held through WeakReference, so this component never keeps them alive and a collected source
 * reads as null. ReloadData always recycles the previous items before asking for new ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
public class SimpleScrollContent : MonoBehaviour
{
    private WeakReference _dataSource;
    private List<WeakReference> itemGameObjects = new List<WeakReference>();

    public SimpleScrollDataSource dataSource
    {
        set 
        {
            _dataSource = new WeakReference(value);
        }
        get
        {
            if(_dataSource != null && _dataSource.Target != null)
            {
                return _dataSource.Target as SimpleScrollDataSource;
            }
            return null;
        }
    }
    public void ReloadData()
    {
        RecycleAllItems();

        if (this.dataSource != null)
        {
            var items = this.dataSource.NumberOfItems(this.gameObject);
            for (int i = 0; i < items; i++)
            {
                var item = this.dataSource.Item(this.gameObject, i);
                var itemRectTransform = item.GetComponent<RectTransform>();
                // Parenting with worldPositionStays false keeps the item's local values; its size
                // then comes from SizeForItem via preferred width and height.
                itemRectTransform.SetParent(this.GetComponent<RectTransform>(), false);
                var itemSize = this.dataSource.SizeForItem(this.gameObject, i);
                var layoutElement = item.GetOrAddComponent<LayoutElement>();
                layoutElement.preferredWidth = itemSize.width;
                layoutElement.preferredHeight = itemSize.height;

                itemGameObjects.Add(new WeakReference(item));
            }
        }
        // Marked even with no data source, so layout updates after the old items leave.
        LayoutRebuilder.MarkLayoutForRebuild(this.GetComponent<RectTransform>());
    }
    public void RecycleAllItems()
    {
        //well, we could use rectTransform.childCount, but it's not worthy trouble. this item thing is old from the start.

        var dataSource = this.dataSource;
        var itemList = new List<RectTransform>();
        for (int i = 0; i < itemGameObjects.Count; i++)
        {
            var itemRef = itemGameObjects[i];
            if (itemRef.Target != null)
            {
                var go = itemRef.Target as GameObject;
                itemList.Add(go.GetComponent<RectTransform>());
            }
        }
        // Collected items are skipped, so the index passed to RecycleItem counts only surviving
        // items and can differ from the index used in ReloadData.
        itemGameObjects.Clear();
        for (int i = 0; i < itemList.Count; i++)
        {
            var itemTransform = itemList[i];
            // Local transform is reset and the item detached before the source gets it, so reuse
            // starts from a neutral state.
            itemTransform.localPosition = Vector3.zero;
            itemTransform.localRotation = Quaternion.identity;
            itemTransform.localScale = Vector3.one;
            itemTransform.SetParent(null, false);
            if (dataSource != null)
            {
                dataSource.RecycleItem(this.gameObject, i, itemTransform.gameObject);
            }
            else
            {
                Destroy(itemTransform.gameObject);
            }
        }
    }
}
