/*
 * Takes a one-time snapshot of a charger's lifetime counters, such as started and finished
 * loadings and safety shutdowns, read from its BelatronDevice in the constructor. The values are
 * not refreshed later, so a new StatCounter must be built to get current counts.
 */
using static Telveren.Belatron;
using Telveren.TMS.Desktop.Model.Belatron;
using System;

namespace Telveren.TMS.Desktop.Model
{
    public class StatCounter
    {
        private Charger Charger {get;set;}

        public Int32 LoadingCount { get; set; }

        public Int32 FinishedLoadingCount { get; set; }

        public Int32 SafetyShutdownCount { get; set; }

        public Int32 IUEerrorCount { get; set; }

        public Int32 ForceSwitchCount { get; set; }

        public Int32 EUWErrorCount { get; set; }

        public StatCounter(Charger charger)
        {
            this.Charger = charger;
            LoadingCount = Charger.BelatronDevice.StartedLoadingsCount;
            FinishedLoadingCount = Charger.BelatronDevice.FinishedLoadingsCount;
            SafetyShutdownCount = Charger.BelatronDevice.SafetyShutdownsCount;
            IUEerrorCount = Charger.BelatronDevice.IUErrorCount;
            ForceSwitchCount = Charger.BelatronDevice.ForceSwitchesCount;
            EUWErrorCount = Charger.BelatronDevice.EUWErrorCount;
        }
    }
}
