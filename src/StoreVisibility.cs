/*
 * Shows or hides its GameObject during store element setup, based on the store's Available flag
 * and its count of available items.
 */
using UnityEngine;
using DORTATIA.Config;

public class StoreVisibility : StoreElement
{
  public enum StoreVisibilityCondition
  {
    Always,
    StoreEmpty,
    StoreClosed,
    StoreEmptyOrClosed,
  }

  public StoreVisibilityCondition showCondition = StoreVisibilityCondition.Always;
  public bool invert;

  /// <summary>
  /// The chosen condition decides the active state and invert flips it, while Always shows the
  /// object unless invert is set. For example, StoreEmpty with zero items and invert set hides the
  /// object.
  /// </summary>
  public override void Setup(DORTATIA.Config.Store store, AssetLoader loader, MonoBehaviour source)
  {
    bool available = store.Available;
    int itemCount = store.GetAvailableItems().Count;

    if (showCondition == StoreVisibilityCondition.StoreEmptyOrClosed) {
      if (available == false || itemCount == 0) {
        gameObject.SetActive(!invert);
      } else {
        gameObject.SetActive(invert);
      }
    } else if (showCondition == StoreVisibilityCondition.StoreClosed) {
      if (available == false)
        gameObject.SetActive(!invert);
      else
        gameObject.SetActive(invert);
    } else if (showCondition == StoreVisibilityCondition.StoreEmpty) {
      if (itemCount == 0) {
        gameObject.SetActive(!invert);
      } else {
        gameObject.SetActive(invert);
      }
    } else {
      gameObject.SetActive(!invert);
    }
  }
}
