using System;
using System.Collections.Generic;
using PerseusObjects;

namespace Jalrobex.PerseusInterfaces
{
    /// <summary>The Perseus generations that PerseusIdentifier tells apart.</summary>
    public enum PerseusTypes
    {
        Unknown,
        PerseusG2,
        PerseusG3
    }

    /// <summary>A Perseus device, as the controller and the server drivers use it.</summary>
    public interface IPerseus
    {
        string ConnnectionString { get; set; }
        bool Connected { get; set; }
        int CurrentPortNumber { get; }
        /// <summary>Port numbers of the changes not yet applied, newest on top.</summary>
        Stack<int> PortChangeStack { get; }
        event EventHandler PortChanged;
        void GoToPort(int portnumber);
        string FirmwareVersion { get; }
        Port Port1 { get; }
        Port Port2 { get; }
        Port Port3 { get; }
        Port Port4 { get; }
        void SavePortUpdates();
    }

    /// <summary>The Perseus controller that SharedResources and the server drivers use.</summary>
    public interface IPerseusController
    {
        IPerseus myPerseus { get; }
        void Reload();
        string ConnectionString { get; set; }
        Port Port1 { get; }
        Port Port2 { get; }
        Port Port3 { get; }
        Port Port4 { get; }
        Port CurrentPort { get; }
        double LastRAOffset { get; set; }
        double LastDecOffset { get; set; }
        int LastFocuserOffset { get; set; }
    }
}
