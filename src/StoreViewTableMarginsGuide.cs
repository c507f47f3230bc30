/*
 * Holds TableRect margin, spacing and sticky-header values that StoreView.Setup copies onto a
 * table it owns.
 */
using UnityEngine;

public class StoreViewTableMarginsGuide : MonoBehaviour
{
  public float leftMargin = 0.0f;
  public float rightMargin = 0.0f;
  public float topMargin = 0.0f;
  public float bottomMargin = 0.0f;
  public float sectionSpacing = 0.0f;
  public float itemSpacing = 0.0f;
  public float lineSpacing = 0.0f;
  public bool stickyHeaders = false;
}
