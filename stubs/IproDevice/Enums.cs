// Stand-in for the board library: the enumerations that the configurator's modules name.
// Their numbers are this stand-in's own; names that address the same data share one value.
namespace IproDevice
{
    public enum GroupDe
    {
        Аварийная = 1,
    }

    public enum ParamAvarTypeGas
    {
        Прибор = 1,
        Прибор_Enable = 10,
        Прибор_Message = 11,
        Прибор_Output1 = 12,
        Прибор_OutputNum1 = 14,
        Прибор_OutputChan1 = 16,
        Прибор_Duration1 = 18,
        Прибор_EnNotify = 20,
        Прибор_DelayTime = 21,
    }

    public enum ParPlanClimat
    {
        Mode20 = 1,
        OnOffLocal,
        OutputHeat,
        OutputHeat_10,
        OutputHeatChannel_10,
        OutputCold,
        OutputCold_10,
        OutputColdChannel_10,
        SensorMain,
        SensorOutdoor,
        SensorWater,
        PlanValue,
        Histeresis,
        ValveTime,
        OnOffEmergency,
        TemperTimeout,
        OtherPumpOut,
        OtherPumpOut_10,
        OtherPumpOutChannel_10,
        DelayPump,
        TimeSchEn,
        TimeSchv10,
    }

    public enum ParPlanOtmMode
    {
        Minval_v13x = 1,
        Maxval_v13x,
        Mode_v13x,
    }

    public enum ParPlanOtpMode
    {
        ModMax = 11,
        Mode,
        MaxDhw,
        MaxCh,
        BoilerMfg,
        BoilerModel,
    }
}

// The configurator imports these namespaces without using anything from them; a namespace
// reaches another assembly only through a type in it.
namespace IproDevice.Profiles
{
    static class NamespaceMarker { }
}

namespace IproDevice.Paratrics
{
    static class NamespaceMarker { }
}
