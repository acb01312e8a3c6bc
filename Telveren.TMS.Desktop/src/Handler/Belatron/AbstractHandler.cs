/*
 * Base class for charger handlers. It keeps the Charger given to its protected constructor,
 * together with Logs and an initially empty Thresholds list, and subclasses supply the grid row
 * mapping. Name reports the runtime class name, and Refresh does nothing.
 */
using Telveren.TMS.Desktop.Model.Belatron;
using Valtevel.Core.Model;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Telveren.TMS.Desktop.Handler.Belatron
{
    public abstract class AbstractHandler
    {
        public List<ChargingLog> Logs { get; set; }
        public Charger Charger { get; set; }

        public List<CfgProperty> Thresholds { get; set; } = new List<CfgProperty>();

        public string Name
        {
            get
            {
                return this.GetType().Name;
            }
        }

        protected AbstractHandler(Charger charger )
        {
            Charger = charger;
        }

        public void Refresh()
        {
        }

        public abstract Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> DataGridExpression();
    }
}
