using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What an AnimationDataSource asks of its owner: the models of each section (and the comparer
/// that orders them), and the size, view and recycling of each row, header and footer.
/// </summary>
public interface IAnimationDataSource
{
	int NumberOfSections(AnimationDataSource source);
	List<object> ModelsForSection(AnimationDataSource source, int section);
	IComparer<object> ComparerForSection(AnimationDataSource source, int section);
	Rect SizeForItem(AnimationDataSource source, int section, object model);
	GameObject Item(AnimationDataSource source, int section, object model);
	void RecycleItem(AnimationDataSource source, int section, object model, GameObject obj);
	Rect SizeForHeader(AnimationDataSource source, int section);
	GameObject HeaderItem(AnimationDataSource source, int section);
	void RecycleHeader(AnimationDataSource source, int section, GameObject obj);
	Rect SizeForFooter(AnimationDataSource source, int section);
	GameObject FooterItem(AnimationDataSource source, int section);
	void RecycleFooter(AnimationDataSource source, int section, GameObject obj);
}
