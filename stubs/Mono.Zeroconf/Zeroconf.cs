// Small replacement for Mono.Zeroconf (not served): a DNS-SD browser over multicast DNS
// (RFC 6762/6763) with only the members the check-in configuration calls. Browse sends one-shot
// PTR queries for "<type>.<domain>" from an ordinary UDP port, so responders answer it directly;
// every service instance named in a PTR answer is reported by ServiceAdded, and Resolve reports
// its host name, port (SRV record) and IPv4 addresses (A records), asking for them if the answers
// did not carry them already. The environment variable MDNS_QUERY_ENDPOINT ("host:port")
// sends the queries to that address instead of the mDNS group 224.0.0.251:5353 (for a responder
// on this machine).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Mono.Zeroconf
{
    public delegate void ServiceBrowseEventHandler(object o, ServiceBrowseEventArgs args);

    public delegate void ServiceResolvedEventHandler(object o, ServiceResolvedEventArgs args);

    public class ServiceBrowseEventArgs : EventArgs
    {
        public ServiceBrowseEventArgs(IResolvableService service)
        {
            Service = service;
        }

        public IResolvableService Service { get; }
    }

    public class ServiceResolvedEventArgs : EventArgs
    {
        public ServiceResolvedEventArgs(IResolvableService service)
        {
            Service = service;
        }

        public IResolvableService Service { get; }
    }

    public interface IResolvableService
    {
        event ServiceResolvedEventHandler Resolved;

        void Resolve();

        string FullName { get; }

        IPHostEntry HostEntry { get; }

        ushort Port { get; }
    }

    public class ServiceBrowser : IDisposable
    {
        private const ushort TypeA = 1;
        private const ushort TypePtr = 12;
        private const ushort TypeSrv = 33;

        private readonly object _lock = new object();
        private readonly Dictionary<string, BrowseService> _services = new Dictionary<string, BrowseService>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<IPAddress>> _addresses = new Dictionary<string, List<IPAddress>>(StringComparer.OrdinalIgnoreCase);
        private UdpClient _client;
        private IPEndPoint _target;
        private Thread _receiver;
        private Timer _requery;
        private string _serviceType;
        private volatile bool _disposed;

        public event ServiceBrowseEventHandler ServiceAdded;

        /// <summary>
        /// Starts browsing for a service type (e.g. "_http._tcp") in a domain (e.g. "local").
        /// </summary>
        public void Browse(string regtype, string domain)
        {
            _serviceType = regtype.Trim('.') + "." + domain.Trim('.');
            _target = Target();
            _client = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            _receiver = new Thread(Receive) { IsBackground = true, Name = "mDNS browser" };
            _receiver.Start();
            // Queries at once, again after 1 s and then every 5 s, for responders that missed one.
            int round = 0;
            _requery = new Timer(o =>
            {
                if (_disposed) return;
                Query(_serviceType, TypePtr);
                if (++round == 2) _requery?.Change(5000, 5000);
            }, null, 0, 1000);
        }

        private static IPEndPoint Target()
        {
            var setting = Environment.GetEnvironmentVariable("MDNS_QUERY_ENDPOINT");
            if (!string.IsNullOrEmpty(setting))
            {
                var colon = setting.LastIndexOf(':');
                return new IPEndPoint(IPAddress.Parse(setting.Substring(0, colon)), int.Parse(setting.Substring(colon + 1)));
            }
            return new IPEndPoint(IPAddress.Parse("224.0.0.251"), 5353);
        }

        internal void Query(string name, ushort type)
        {
            var message = new List<byte> { 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0 };
            foreach (var label in name.Trim('.').Split('.'))
            {
                var bytes = Encoding.UTF8.GetBytes(label);
                message.Add((byte)bytes.Length);
                message.AddRange(bytes);
            }
            message.Add(0);
            message.AddRange(new byte[] { (byte)(type >> 8), (byte)type, 0, 1 });
            try
            {
                _client?.Send(message.ToArray(), message.Count, _target);
            }
            catch (Exception)
            {
                // A closed socket or an unreachable network: the next query tries again.
            }
        }

        private void Receive()
        {
            while (!_disposed)
            {
                byte[] packet;
                try
                {
                    var remote = new IPEndPoint(IPAddress.Any, 0);
                    packet = _client.Receive(ref remote);
                }
                catch (Exception)
                {
                    if (_disposed) return;
                    continue;
                }
                try
                {
                    Process(packet);
                }
                catch (Exception)
                {
                    // A malformed message is dropped.
                }
            }
        }

        private void Process(byte[] packet)
        {
            // Only responses (QR bit set) are read.
            if (packet.Length < 12 || (packet[2] & 0x80) == 0) return;
            int questions = ReadUInt16(packet, 4);
            int records = ReadUInt16(packet, 6) + ReadUInt16(packet, 8) + ReadUInt16(packet, 10);
            int pos = 12;
            for (int i = 0; i < questions; i++)
            {
                ReadName(packet, ref pos);
                pos += 4;
            }

            var added = new List<BrowseService>();
            var changed = new List<BrowseService>();
            lock (_lock)
            {
                for (int i = 0; i < records; i++)
                {
                    var name = ReadName(packet, ref pos);
                    ushort type = ReadUInt16(packet, pos);
                    int length = ReadUInt16(packet, pos + 8);
                    int data = pos + 10;
                    pos = data + length;
                    // A PTR record with TTL 0 is handled like any other here; Mono.Zeroconf
                    // reports a withdrawn service through ServiceRemoved, which this stub does not
                    // have.
                    if (type == TypePtr && string.Equals(name, _serviceType, StringComparison.OrdinalIgnoreCase))
                    {
                        int p = data;
                        var instance = ReadName(packet, ref p);
                        if (!_services.ContainsKey(instance))
                        {
                            var service = new BrowseService(this, instance);
                            _services[instance] = service;
                            added.Add(service);
                        }
                    }
                    else if (type == TypeSrv)
                    {
                        BrowseService service;
                        if (!_services.TryGetValue(name, out service))
                        {
                            service = new BrowseService(this, name);
                            _services[name] = service;
                        }
                        int p = data + 6;
                        service.Port = ReadUInt16(packet, data + 4);
                        service.Target = ReadName(packet, ref p);
                        changed.Add(service);
                    }
                    else if (type == TypeA && length == 4)
                    {
                        List<IPAddress> list;
                        if (!_addresses.TryGetValue(name, out list))
                            _addresses[name] = list = new List<IPAddress>();
                        var address = new IPAddress(new[] { packet[data], packet[data + 1], packet[data + 2], packet[data + 3] });
                        if (!list.Contains(address)) list.Add(address);
                        changed.AddRange(_services.Values.Where(s => string.Equals(s.Target, name, StringComparison.OrdinalIgnoreCase)));
                    }
                }
            }

            foreach (var service in added)
                ServiceAdded?.Invoke(this, new ServiceBrowseEventArgs(service));
            foreach (var service in changed.Concat(added).Distinct())
                service.CheckResolved();
        }

        internal IPAddress[] AddressesOf(string host)
        {
            lock (_lock)
            {
                List<IPAddress> list;
                return host != null && _addresses.TryGetValue(host, out list) ? list.ToArray() : new IPAddress[0];
            }
        }

        private static ushort ReadUInt16(byte[] packet, int pos)
        {
            return (ushort)((packet[pos] << 8) | packet[pos + 1]);
        }

        /// <summary>
        /// Reads a (possibly compressed) domain name, without the trailing dot.
        /// </summary>
        private static string ReadName(byte[] packet, ref int pos)
        {
            var labels = new List<string>();
            int p = pos;
            bool jumped = false;
            for (int guard = 0; guard < 128; guard++)
            {
                int length = packet[p];
                if (length == 0)
                {
                    if (!jumped) pos = p + 1;
                    return string.Join(".", labels);
                }
                if ((length & 0xC0) == 0xC0)
                {
                    if (!jumped) pos = p + 2;
                    jumped = true;
                    p = ((length & 0x3F) << 8) | packet[p + 1];
                    continue;
                }
                labels.Add(Encoding.UTF8.GetString(packet, p + 1, length));
                p += length + 1;
            }
            throw new FormatException("Name too long");
        }

        public void Dispose()
        {
            _disposed = true;
            _requery?.Dispose();
            _requery = null;
            _client?.Close();
        }

        private class BrowseService : IResolvableService
        {
            private readonly ServiceBrowser _browser;
            private bool _resolveRequested;
            private bool _resolved;

            public BrowseService(ServiceBrowser browser, string fullName)
            {
                _browser = browser;
                FullName = fullName;
            }

            public event ServiceResolvedEventHandler Resolved;

            public string FullName { get; }

            public ushort Port { get; internal set; }

            internal string Target { get; set; }

            public IPHostEntry HostEntry { get; private set; }

            /// <summary>
            /// Reports the service once its SRV and A records are known; asks for them if not.
            /// </summary>
            public void Resolve()
            {
                _resolveRequested = true;
                if (!CheckResolved())
                {
                    _browser.Query(FullName, TypeSrv);
                    if (Target != null) _browser.Query(Target, TypeA);
                }
            }

            internal bool CheckResolved()
            {
                if (!_resolveRequested || _resolved || Target == null) return _resolved;
                var addresses = _browser.AddressesOf(Target);
                if (addresses.Length == 0)
                {
                    _browser.Query(Target, TypeA);
                    return false;
                }
                _resolved = true;
                HostEntry = new IPHostEntry { HostName = Target, AddressList = addresses, Aliases = new string[0] };
                Resolved?.Invoke(this, new ServiceResolvedEventArgs(this));
                return true;
            }
        }
    }
}
