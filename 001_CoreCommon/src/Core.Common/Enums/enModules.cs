/*
 * Gives module codes that step by 100 from 100 to 1200, except Mobile at 1120, between Taxes and
 * Administration.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{

    public enum enModules
    {
        Accounting = 100, Invetory = 200, HR = 300, Assets = 400, Payrool = 500, Market = 600, Survey = 700, Dashboard = 800, POS = 900, Projects = 1000, Taxes = 1100, Mobile = 1120, Administration = 1200
    }
}
