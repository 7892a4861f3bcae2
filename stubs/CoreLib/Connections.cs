// Stand-in for the host's CoreLib.Connections: the links to the alarm unit (direct line, modem,
// cloud). All reach the stand-in unit Device.AlarmUnit; a link keeps its own session state.
using Device;

namespace CoreLib.Connections
{
    public interface IConnectable
    {
        bool Connect();
    }

    /// <summary>The direct line to a unit, and what every other link shares.</summary>
    public class UnitConnection : IConnectable
    {
        public readonly AlarmUnit Unit;
        internal bool connected, authenticated;
        /// <summary>The line the session addresses: 0 direct, 1..32 a satellite.</summary>
        internal int satellite;
        internal byte seq;

        public UnitConnection(AlarmUnit unit) { Unit = unit; }

        public bool Connect()
        {
            connected = true;
            authenticated = false;
            return true;
        }

        internal void Close() { connected = authenticated = false; }
    }

    public class ModemConnection : UnitConnection
    {
        public ModemConnection(AlarmUnit unit) : base(unit) { }
    }

    public class CloudConnection : UnitConnection
    {
        public CloudConnection(AlarmUnit unit) : base(unit) { }
    }
}
