/*
 * Marker component; the list controller clones the first object carrying it as its info banner.
 */
using UnityEngine;

public class RaidBossListInfoBannerAnchor : MonoBehaviour
{
}
