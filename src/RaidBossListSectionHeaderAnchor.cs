/*
 * Marker component; the list controller clones the first object carrying it as its boss section
 * header.
 */
using UnityEngine;

public class RaidBossListSectionHeaderAnchor : MonoBehaviour
{
}
