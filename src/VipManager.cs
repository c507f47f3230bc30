using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// The player's VIP status as template symbols ("vip.active", "vip.displayLapsed",
/// "vip.displayActivate"): a flag holds "yes" when set and is empty otherwise.
/// </summary>
public static class VipManager
{
    public static void PromiseVipImplicits(System.Action<TemplateSymbolType, string> addImplicit)
    {
        addImplicit(TemplateSymbolType.Flag, "vip.active");
        addImplicit(TemplateSymbolType.Flag, "vip.displayLapsed");
        addImplicit(TemplateSymbolType.Flag, "vip.displayActivate");
    }

    /// <summary>
    /// A player without VIP info delivers every flag empty.
    /// </summary>
    public static void DeliverVipImplicits(VipInfo vipInfo, Dictionary<string, string> replacements)
    {
        replacements.Add("vip.active", vipInfo != null && vipInfo.IsStatusActive ? "yes" : string.Empty);
        replacements.Add("vip.displayLapsed", vipInfo != null && vipInfo.DisplayLapsed ? "yes" : string.Empty);
        replacements.Add("vip.displayActivate", vipInfo != null && vipInfo.DisplayActivate ? "yes" : string.Empty);
    }
}
