/*
 * Exposes read-only menu and UI settings: visible menu item names, offered languages and unit
 * systems, flags for selection controls and unit modes, and a visibility check for one GUI item by
 * string ID.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace QuareTix.Contracts
{
    public interface IMenuFeatureManager
    {
        List<string> VisibleMenuItems { get; }
        List<string> Languages { get; }
        List<string> UnitSystems { get; }
        bool LanguageSelection { get; }
        bool UnitsSelection { get; }
        bool ShowButtonStandardTerms { get; }
        bool CanEnterDBFolder { get; }
        bool PVSOLUnits { get; }
        bool USUnits { get; }
        bool USMetricUnits { get; }

        bool GuiItemVisible(string id);
    }
}
