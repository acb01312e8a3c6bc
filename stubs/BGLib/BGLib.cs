// Stand-in for the outside library BGLib (Bluegiga's BLED112 dongle library), with only the members the
// program (Telveren.TMS.Desktop Hardware/Bluetooth/BlueGigaAdapter.cs, Hardware/BLED112TioDev.cs) calls. It speaks the
// dongle's BGAPI packets: a 4-byte header (byte 0: message type in bit 7 - 0 command/response, 1 event -,
// technology in bits 6-3 - 0 Bluetooth Smart -, payload length bits 10-8 in bits 2-0; byte 1: length bits
// 7-0; byte 2: class; byte 3: command or event id), then the payload, little-endian, byte arrays with a
// one-byte length in front. BLECommand* encode a command, SendCommand writes it to the dongle's port,
// Parse takes the dongle's bytes one at a time and raises the response or event of each complete packet.
using System;
using System.Collections.Generic;
using System.Linq;
using Bluegiga.BLE.Events.ATTClient;
using Bluegiga.BLE.Events.Connection;
using Bluegiga.BLE.Events.GAP;
using Bluegiga.BLE.Events.System;
using Bluegiga.BLE.Responses.ATTClient;
using Bluegiga.BLE.Responses.Connection;
using Bluegiga.BLE.Responses.GAP;
using Bluegiga.BLE.Responses.System;

namespace Bluegiga
{
    public class BGLib
    {
        const byte SYSTEM = 0, CONNECTION = 3, ATTCLIENT = 4, GAP = 6;
        readonly List<byte> _packet = new List<byte>();

        public event GetInfoEventHandler BLEResponseSystemGetInfo;
        public event AddressGetEventHandler BLEResponseSystemAddressGet;
        public event GetConnectionsEventHandler BLEResponseSystemGetConnections;
        public event SetModeEventHandler BLEResponseGAPSetMode;
        public event SetScanParametersEventHandler BLEResponseGAPSetScanParameters;
        public event DisconnectEventHandler BLEResponseConnectionDisconnect;
        public event AttributeWriteEventHandler BLEResponseATTClientAttributeWrite;
        public event BootEventHandler BLEEventSystemBoot;
        public event ScanResponseEventHandler BLEEventGAPScanResponse;
        public event StatusEventHandler BLEEventConnectionStatus;
        public event VersionIndEventHandler BLEEventConnectionVersionInd;
        public event DisconnectedEventHandler BLEEventConnectionDisconnected;
        public event IndicatedEventHandler BLEEventATTClientIndicated;
        public event ProcedureCompletedEventHandler BLEEventATTClientProcedureCompleted;
        public event GroupFoundEventHandler BLEEventATTClientGroupFound;
        public event FindInformationFoundEventHandler BLEEventATTClientFindInformationFound;
        public event AttributeValueEventHandler BLEEventATTClientAttributeValue;

        static byte[] command(byte cls, byte id, params byte[][] fields)
        {
            byte[] payload = fields.SelectMany(f => f).ToArray();
            return new byte[] { (byte)((payload.Length >> 8) & 0x07), (byte)payload.Length, cls, id }.Concat(payload).ToArray();
        }
        static byte[] u8(byte v) { return new[] { v }; }
        static byte[] u16(ushort v) { return BitConverter.GetBytes(v); }
        static byte[] array(byte[] v) { return new[] { (byte)v.Length }.Concat(v).ToArray(); }

        public byte[] BLECommandSystemHello() { return command(SYSTEM, 1); }
        public byte[] BLECommandSystemAddressGet() { return command(SYSTEM, 2); }
        public byte[] BLECommandSystemGetConnections() { return command(SYSTEM, 6); }
        public byte[] BLECommandSystemGetInfo() { return command(SYSTEM, 8); }
        public byte[] BLECommandConnectionDisconnect(byte connection) { return command(CONNECTION, 0, u8(connection)); }
        public byte[] BLECommandConnectionVersionUpdate(byte connection) { return command(CONNECTION, 3, u8(connection)); }
        public byte[] BLECommandATTClientReadByGroupType(byte connection, ushort start, ushort end, byte[] uuid)
        { return command(ATTCLIENT, 1, u8(connection), u16(start), u16(end), array(uuid)); }
        public byte[] BLECommandATTClientFindInformation(byte connection, ushort start, ushort end)
        { return command(ATTCLIENT, 3, u8(connection), u16(start), u16(end)); }
        public byte[] BLECommandATTClientAttributeWrite(byte connection, ushort atthandle, byte[] data)
        { return command(ATTCLIENT, 5, u8(connection), u16(atthandle), array(data)); }
        public byte[] BLECommandGAPSetMode(byte discover, byte connect) { return command(GAP, 1, u8(discover), u8(connect)); }
        public byte[] BLECommandGAPDiscover(byte mode) { return command(GAP, 2, u8(mode)); }
        public byte[] BLECommandGAPConnectDirect(byte[] address, byte addr_type, ushort conn_interval_min, ushort conn_interval_max, ushort timeout, ushort latency)
        { return command(GAP, 3, address.Take(6).ToArray(), u8(addr_type), u16(conn_interval_min), u16(conn_interval_max), u16(timeout), u16(latency)); }
        public byte[] BLECommandGAPEndProcedure() { return command(GAP, 4); }
        public byte[] BLECommandGAPSetScanParameters(ushort scan_interval, ushort scan_window, byte active)
        { return command(GAP, 7, u16(scan_interval), u16(scan_window), u8(active)); }

        public ushort SendCommand(System.IO.Ports.SerialPort port, byte[] cmd)
        {
            port.Write(cmd, 0, cmd.Length);
            return 0;
        }

        /// <summary>Takes one byte from the dongle; a complete packet raises its response or event.</summary>
        public ushort Parse(byte ch)
        {
            // a packet starts with technology 0: 0x00-0x07 (response) or 0x80-0x87 (event); anything else is skipped
            if (0 == _packet.Count && 0 != (ch & 0x78))
                return 0;
            _packet.Add(ch);
            if (4 > _packet.Count || _packet.Count < 4 + (((_packet[0] & 0x07) << 8) | _packet[1]))
                return 0;
            byte[] packet = _packet.ToArray();
            _packet.Clear();
            dispatch(0 != (packet[0] & 0x80), packet[2], packet[3], new Reader(packet));
            return 0;
        }

        void dispatch(bool isEvent, byte cls, byte id, Reader r)
        {
            switch ((isEvent ? 0x10000 : 0) | (cls << 8) | id)
            {
                case (SYSTEM << 8) | 2: BLEResponseSystemAddressGet?.Invoke(this, new AddressGetEventArgs(r.Bytes(6))); break;
                case (SYSTEM << 8) | 6: BLEResponseSystemGetConnections?.Invoke(this, new GetConnectionsEventArgs(r.U8())); break;
                case (SYSTEM << 8) | 8:
                    BLEResponseSystemGetInfo?.Invoke(this, new GetInfoEventArgs(r.U16(), r.U16(), r.U16(), r.U16(), r.U16(), r.U8(), r.U8()));
                    break;
                case (CONNECTION << 8) | 0: BLEResponseConnectionDisconnect?.Invoke(this, new DisconnectEventArgs(r.U8(), r.U16())); break;
                case (ATTCLIENT << 8) | 5: BLEResponseATTClientAttributeWrite?.Invoke(this, new AttributeWriteEventArgs(r.U8(), r.U16())); break;
                case (GAP << 8) | 1: BLEResponseGAPSetMode?.Invoke(this, new SetModeEventArgs(r.U16())); break;
                case (GAP << 8) | 7: BLEResponseGAPSetScanParameters?.Invoke(this, new SetScanParametersEventArgs(r.U16())); break;
                case 0x10000 | (SYSTEM << 8) | 0:
                    BLEEventSystemBoot?.Invoke(this, new BootEventArgs(r.U16(), r.U16(), r.U16(), r.U16(), r.U16(), r.U8(), r.U8()));
                    break;
                case 0x10000 | (CONNECTION << 8) | 0:
                    BLEEventConnectionStatus?.Invoke(this, new StatusEventArgs(r.U8(), r.U8(), r.Bytes(6), r.U8(), r.U16(), r.U16(), r.U16(), r.U8()));
                    break;
                case 0x10000 | (CONNECTION << 8) | 1: BLEEventConnectionVersionInd?.Invoke(this, new VersionIndEventArgs(r.U8(), r.U8(), r.U16(), r.U16())); break;
                case 0x10000 | (CONNECTION << 8) | 4: BLEEventConnectionDisconnected?.Invoke(this, new DisconnectedEventArgs(r.U8(), r.U16())); break;
                case 0x10000 | (ATTCLIENT << 8) | 0: BLEEventATTClientIndicated?.Invoke(this, new IndicatedEventArgs(r.U8(), r.U16())); break;
                case 0x10000 | (ATTCLIENT << 8) | 1: BLEEventATTClientProcedureCompleted?.Invoke(this, new ProcedureCompletedEventArgs(r.U8(), r.U16(), r.U16())); break;
                case 0x10000 | (ATTCLIENT << 8) | 2: BLEEventATTClientGroupFound?.Invoke(this, new GroupFoundEventArgs(r.U8(), r.U16(), r.U16(), r.U8Array())); break;
                case 0x10000 | (ATTCLIENT << 8) | 4: BLEEventATTClientFindInformationFound?.Invoke(this, new FindInformationFoundEventArgs(r.U8(), r.U16(), r.U8Array())); break;
                case 0x10000 | (ATTCLIENT << 8) | 5: BLEEventATTClientAttributeValue?.Invoke(this, new AttributeValueEventArgs(r.U8(), r.U16(), r.U8(), r.U8Array())); break;
                case 0x10000 | (GAP << 8) | 0:
                    BLEEventGAPScanResponse?.Invoke(this, new ScanResponseEventArgs((sbyte)r.U8(), r.U8(), r.Bytes(6), r.U8(), r.U8(), r.U8Array()));
                    break;
            }
        }

        /// <summary>Reads a packet's payload fields in order (arguments are evaluated left to right).</summary>
        sealed class Reader
        {
            readonly byte[] _data;
            int _pos = 4;
            public Reader(byte[] data) { _data = data; }
            public byte U8() { return _data[_pos++]; }
            public ushort U16() { ushort v = BitConverter.ToUInt16(_data, _pos); _pos += 2; return v; }
            public byte[] Bytes(int n) { byte[] v = new byte[n]; Array.Copy(_data, _pos, v, 0, n); _pos += n; return v; }
            public byte[] U8Array() { return Bytes(U8()); }
        }
    }
}

namespace Bluegiga.BLE.Responses.System
{
    public class GetInfoEventArgs : EventArgs
    {
        public readonly ushort major, minor, patch, build, ll_version;
        public readonly byte protocol_version, hw;
        public GetInfoEventArgs(ushort major, ushort minor, ushort patch, ushort build, ushort ll_version, byte protocol_version, byte hw)
        { this.major = major; this.minor = minor; this.patch = patch; this.build = build; this.ll_version = ll_version; this.protocol_version = protocol_version; this.hw = hw; }
    }
    public delegate void GetInfoEventHandler(object sender, GetInfoEventArgs e);
    public class AddressGetEventArgs : EventArgs
    {
        public readonly byte[] address;
        public AddressGetEventArgs(byte[] address) { this.address = address; }
    }
    public delegate void AddressGetEventHandler(object sender, AddressGetEventArgs e);
    public class GetConnectionsEventArgs : EventArgs
    {
        public readonly byte maxconn;
        public GetConnectionsEventArgs(byte maxconn) { this.maxconn = maxconn; }
    }
    public delegate void GetConnectionsEventHandler(object sender, GetConnectionsEventArgs e);
}

namespace Bluegiga.BLE.Responses.GAP
{
    public class SetModeEventArgs : EventArgs
    {
        public readonly ushort result;
        public SetModeEventArgs(ushort result) { this.result = result; }
    }
    public delegate void SetModeEventHandler(object sender, SetModeEventArgs e);
    public class SetScanParametersEventArgs : EventArgs
    {
        public readonly ushort result;
        public SetScanParametersEventArgs(ushort result) { this.result = result; }
    }
    public delegate void SetScanParametersEventHandler(object sender, SetScanParametersEventArgs e);
}

namespace Bluegiga.BLE.Responses.Connection
{
    public class DisconnectEventArgs : EventArgs
    {
        public readonly byte connection;
        public readonly ushort result;
        public DisconnectEventArgs(byte connection, ushort result) { this.connection = connection; this.result = result; }
    }
    public delegate void DisconnectEventHandler(object sender, DisconnectEventArgs e);
}

namespace Bluegiga.BLE.Responses.ATTClient
{
    public class AttributeWriteEventArgs : EventArgs
    {
        public readonly byte connection;
        public readonly ushort result;
        public AttributeWriteEventArgs(byte connection, ushort result) { this.connection = connection; this.result = result; }
    }
    public delegate void AttributeWriteEventHandler(object sender, AttributeWriteEventArgs e);
}

namespace Bluegiga.BLE.Events.System
{
    public class BootEventArgs : EventArgs
    {
        public readonly ushort major, minor, patch, build, ll_version;
        public readonly byte protocol_version, hw;
        public BootEventArgs(ushort major, ushort minor, ushort patch, ushort build, ushort ll_version, byte protocol_version, byte hw)
        { this.major = major; this.minor = minor; this.patch = patch; this.build = build; this.ll_version = ll_version; this.protocol_version = protocol_version; this.hw = hw; }
    }
    public delegate void BootEventHandler(object sender, BootEventArgs e);
}

namespace Bluegiga.BLE.Events.GAP
{
    public class ScanResponseEventArgs : EventArgs
    {
        public readonly sbyte rssi;
        public readonly byte packet_type, address_type, bond;
        public readonly byte[] sender, data;
        public ScanResponseEventArgs(sbyte rssi, byte packet_type, byte[] sender, byte address_type, byte bond, byte[] data)
        { this.rssi = rssi; this.packet_type = packet_type; this.sender = sender; this.address_type = address_type; this.bond = bond; this.data = data; }
    }
    public delegate void ScanResponseEventHandler(object sender, ScanResponseEventArgs e);
}

namespace Bluegiga.BLE.Events.Connection
{
    public class StatusEventArgs : EventArgs
    {
        public readonly byte connection, flags, address_type, bonding;
        public readonly byte[] address;
        public readonly ushort conn_interval, timeout, latency;
        public StatusEventArgs(byte connection, byte flags, byte[] address, byte address_type, ushort conn_interval, ushort timeout, ushort latency, byte bonding)
        {
            this.connection = connection; this.flags = flags; this.address = address; this.address_type = address_type;
            this.conn_interval = conn_interval; this.timeout = timeout; this.latency = latency; this.bonding = bonding;
        }
    }
    public delegate void StatusEventHandler(object sender, StatusEventArgs e);
    public class VersionIndEventArgs : EventArgs
    {
        public readonly byte connection, vers_nr;
        public readonly ushort comp_id, sub_vers_nr;
        public VersionIndEventArgs(byte connection, byte vers_nr, ushort comp_id, ushort sub_vers_nr)
        { this.connection = connection; this.vers_nr = vers_nr; this.comp_id = comp_id; this.sub_vers_nr = sub_vers_nr; }
    }
    public delegate void VersionIndEventHandler(object sender, VersionIndEventArgs e);
    public class DisconnectedEventArgs : EventArgs
    {
        public readonly byte connection;
        public readonly ushort reason;
        public DisconnectedEventArgs(byte connection, ushort reason) { this.connection = connection; this.reason = reason; }
    }
    public delegate void DisconnectedEventHandler(object sender, DisconnectedEventArgs e);
}

namespace Bluegiga.BLE.Events.ATTClient
{
    public class IndicatedEventArgs : EventArgs
    {
        public readonly byte connection;
        public readonly ushort attrhandle;
        public IndicatedEventArgs(byte connection, ushort attrhandle) { this.connection = connection; this.attrhandle = attrhandle; }
    }
    public delegate void IndicatedEventHandler(object sender, IndicatedEventArgs e);
    public class ProcedureCompletedEventArgs : EventArgs
    {
        public readonly byte connection;
        public readonly ushort result, chrhandle;
        public ProcedureCompletedEventArgs(byte connection, ushort result, ushort chrhandle) { this.connection = connection; this.result = result; this.chrhandle = chrhandle; }
    }
    public delegate void ProcedureCompletedEventHandler(object sender, ProcedureCompletedEventArgs e);
    public class GroupFoundEventArgs : EventArgs
    {
        public readonly byte connection;
        public readonly ushort start, end;
        public readonly byte[] uuid;
        public GroupFoundEventArgs(byte connection, ushort start, ushort end, byte[] uuid) { this.connection = connection; this.start = start; this.end = end; this.uuid = uuid; }
    }
    public delegate void GroupFoundEventHandler(object sender, GroupFoundEventArgs e);
    public class FindInformationFoundEventArgs : EventArgs
    {
        public readonly byte connection;
        public readonly ushort chrhandle;
        public readonly byte[] uuid;
        public FindInformationFoundEventArgs(byte connection, ushort chrhandle, byte[] uuid) { this.connection = connection; this.chrhandle = chrhandle; this.uuid = uuid; }
    }
    public delegate void FindInformationFoundEventHandler(object sender, FindInformationFoundEventArgs e);
    public class AttributeValueEventArgs : EventArgs
    {
        public readonly byte connection, type;
        public readonly ushort atthandle;
        public readonly byte[] value;
        public AttributeValueEventArgs(byte connection, ushort atthandle, byte type, byte[] value) { this.connection = connection; this.atthandle = atthandle; this.type = type; this.value = value; }
    }
    public delegate void AttributeValueEventHandler(object sender, AttributeValueEventArgs e);
}
