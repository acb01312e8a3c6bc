/*
 * Holds one charging event record, keeping raw readings as doubles and exposing scaled views of
 * them plus a decoded text of end-of-charge errors. A static generator builds a list of randomized
 * sample records. The scaled properties divide by fixed factors. ErrorFormatted tests each bit of
 * Error against the ids in a settings list of error definitions.
 */
using Telveren.TMS.Core.Message;
using System;
using System.Collections.Generic;

namespace Telveren.TMS.Core.Belatron
{
    public class EventLog : MessageObject
    {
        public static List<EventLog> GenerateRandomLogs(int count, List<int> categories)
        {
            List<EventLog> listLogs = new List<EventLog>();

            Random r = new Random();

            DateTime endDate = DateTime.Now.Subtract(TimeSpan.FromDays(count));

            for (int i = 0; i < count; i++)
            {
                // Each record spans the four hours ending now; Random.Next excludes its upper
                // bound, so Current is drawn from -16 to 16 and Temperature from 5 to 54.
                EventLog log = new EventLog
                {
                    Position = i,
                    LoadingStart = DateTime.Now - TimeSpan.FromHours(4),
                    LoadingEnd = DateTime.Now,
                    LoadingTimeFormatted = "04:00",
                    Voltage = (ushort)r.Next(16, 128),
                    Current = (short)r.Next(-16, 17),
                    Temperature = (sbyte)r.Next(5, 55),
                    LoadingProgramName = "TestEventLoadingProgramName",
                    LoadedCapacity = (short)r.Next(0, 1000),
                    CellVoltage = (sbyte)r.Next(1, 5),
                };
                log.LoadingTime = log.LoadingEnd - log.LoadingStart;
                
                // Next(1, 10) yields 1 through 9, so only 6 to 9 mark an error, about four records
                // in nine.
                if (r.Next(1, 10) > 5)
                {
                    log.IsError = true;

                }
                else
                {
                    log.IsError = false;
                }
                listLogs.Add(log);
            }
            return listLogs;
        }
        public int Position { get; set; }
        public DateTime LoadingStart { get; set; }
        public DateTime LoadingEnd { get; set; }
        public DateTime Date { get; set; }
        public TimeSpan LoadingTime { get; set; }
        public string Description { get; set; }
        public string LoadingTimeFormatted { get; set; }
        public string LoadingProgramName { get; set; }
        public UInt16 LoadingProgramNameCharacteristicsId { get; set; }
        public int SOC { get; set; }
        public double Temperature { get; set; }
        public double LoadedCapacity { get; set; }
        public double Current { get; set; }
        public double Voltage { get; set; }
        public double CellVoltage { get; set; }

        public bool IsError { get; set; }
        public UInt32 Error { get; set; }

        public string MacAddress { get; set; }


        public double TemperatureFormatted
        {
            get
            {
                // Treats the raw value as tenths, so a raw 253 reads as 25.3.
                return this.Temperature / 10.0;
            }
        }
        public double LoadedCapacityFormatted
        {
            get
            {
                return this.LoadedCapacity / 10.0;
            }
        }
        public double CurrentFormatted
        {
            get
            {
                return this.Current / 10.0;
            }
        }
        public double VoltageFormatted
        {
            get
            {
                // Voltage is divided by 100, so a raw 2410 gives 24.1.
                return this.Voltage / 100.0;
            }
        }
        public double CellVoltageFormatted
        {
            get
            {
                // Divided by 1000, so a raw 2150 gives 2.15.
                return this.CellVoltage / 1000.0;
            }
        }
        public string ErrorFormatted
        {
            get
            {
                string errorWithDescription = "";
                foreach (var error in BelatronSettings.EndOfChargeError.EndOfChargeErrors)
                {
                    // Shifts Error right by the error's Id and tests the lowest bit; with Error =
                    // 5 (bits 0 and 2 set), the errors with Id 0 and 2 are appended, each followed
                    // by a newline, and an empty string results when no listed bit is set.
                    if (((this.Error >> (int)error.Id) & 1) > 0)
                    {
                        errorWithDescription += error.Description + "\n";
                    }
                }
                return errorWithDescription;
            }
        }
    }
}
