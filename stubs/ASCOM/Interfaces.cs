// Stand-in for the ASCOM driver interfaces: only the members the suite calls.
namespace ASCOM.Interface
{
    /// <summary>
    /// Connected is the only member this stub's base declares. In ASCOM, each device interface also
    /// declares Action, Description, SetupDialog and the other common members.
    /// </summary>
    public interface IAscomDriver
    {
        bool Connected { get; set; }
    }

    public interface ISwitch : IAscomDriver
    {
        string Action(string actionName, string actionParameters);
        double GetSwitchValue(short id);
        void SetSwitchValue(short id, double value);
        void SetupDialog();
    }

    public interface ITelescope : IAscomDriver
    {
        double RightAscension { get; }
        double Declination { get; }
        bool CanPark { get; }
        bool AtPark { get; }
        void Unpark();
        bool CanSetTracking { get; }
        bool Tracking { get; set; }
        bool CanSlew { get; }
        bool CanSlewAsync { get; }
        void SlewToCoordinates(double rightAscension, double declination);
        void SlewToCoordinatesAsync(double rightAscension, double declination);
    }

    public interface IFocuser : IAscomDriver
    {
        int Position { get; }
        int MaxStep { get; }
        void Move(int position);
    }
}
