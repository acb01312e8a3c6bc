/*
 * Static helpers for a Belatron device, covering fan speed and the real-time clock. The fan
 * overloads all pass down to the one that takes a state and two speeds, and it returns true for
 * every state. GetFanSpeed returns a pair of zeros. The clock helper returns the device's RTC
 * value, or 0 when the read fails.
 */
using System;

namespace Telveren.TMS.Core.Belatron
{
    internal static class BelatronHelper
    {
        private static class Fan
        {
            public static bool changeFanSpeed(Telveren.Belatron belatron, BelatronSettings settings){
                // Unpacks the settings into the state-and-speeds overload, with FanSpeedPFC as the
                // first speed and FanSpeedLLC as the second.
                return changeFanSpeed(belatron, settings.FanSetting, settings.FanSpeedPFC, settings.FanSpeedLLC);
            }

            public static bool changeFanSpeed(Telveren.Belatron belatron, BelatronSettings.FanState state){
                // Passes zero for both speeds, so only the state is forwarded.
                return changeFanSpeed(belatron, state, 0, 0);
            }

            public static bool changeFanSpeed(Telveren.Belatron belatron, BelatronSettings.FanState state, ushort pfc, ushort llc){
                switch(state){
                    case BelatronSettings.FanState.FS_DEFAULT:
                        break;
                    case BelatronSettings.FanState.FS_SET:
                    case BelatronSettings.FanState.NOT_SET:
                        break;
                    default:
                        break;
                }
                return true;
            }

            public static Tuple<ushort, ushort> GetFanSpeed(Telveren.Belatron belatron){
                return new Tuple<ushort, ushort>(0, 0);
            }
        }

        private static class Clock
        {
            public static uint GetRTC(Telveren.Belatron belatron){
                uint r = 0;
                try
                {
                    uint res;
                    if (belatron.GetRTC(out res))
                    {
                        r = res;
                    }
                    else
                    {
                        // The exception is caught just below, so a failed read returns 0, which
                        // looks the same as a real RTC reading of 0.
                        throw new Exception("Failed to get RTC time!");
                    }
                }
                catch (Exception)
                { }
                return r;
            }
        }
    }
}
