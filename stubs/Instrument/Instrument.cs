// A plain stand-in for the instrument (the WF1983/WF1984 waveform generator) as the program speaks
// to it: SCPI over a TCP socket. It keeps what it is sent and answers the queries the program
// issues (src/RCComm/RemoteControlMgr.cs, src/DataRemote/tagDataTable.cs, src/DataCommon/GlobalData.cs,
// src/DataSequence/DataSequence.cs). It is not a model of the instrument: it generates no signal
// and runs no sequence; state changes the way the commands ask, or as a test or the console sets it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace InstrumentStandIn
{
    public class Instrument : IDisposable
    {
        // Operation condition bits (EnumOpeStatusBit in the program).
        public const int OpEdit = 1, OpReady = 2, OpRun = 4, OpHold = 8;

        static readonly Encoding Raw = Encoding.GetEncoding(28591);   // byte-transparent
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Regex NumericHeader = new Regex(@"^:SOUR\d:(FREQ|VOLT|PHAS|PULS:DCYC|FUNC:SQU:DCYC)(:|$)");
        static readonly Regex PerFunction = new Regex(@"^:OUTP\d:(POL|SCAL)$");   // kept per function
        static readonly Regex OutputHeader = new Regex(@"^:OUTP\d$");

        readonly object sync = new object();
        readonly Dictionary<string, string> kept = new Dictionary<string, string>();
        readonly Dictionary<int, Dictionary<string, string>> slots = new Dictionary<int, Dictionary<string, string>>();
        readonly Dictionary<int, KeyValuePair<string, byte[]>> arb = new Dictionary<int, KeyValuePair<string, byte[]>>();
        readonly Queue<string> errors = new Queue<string>();
        readonly List<string> received = new List<string>();
        readonly List<TcpClient> clients = new List<TcpClient>();
        byte[] sequence = new byte[0];
        TcpListener listener;
        Thread acceptThread;
        volatile bool running;
        readonly int requestedPort;

        public string Host { get; }
        public int Port { get; private set; }            // the actual port once started (port 0 = any free one)
        public string Model { get; set; }                // field 2 of *IDN?: must equal the model chosen in the program
        public string Vendor { get; set; } = "STANDIN";  // field 1: the program does not check it
        public string Serial { get; set; } = "1234567";  // field 3: the program takes it as the serial number (LAN)
        public string Version { get; set; } = "Ver1.00";
        public bool Echo { get; set; }                   // print each received command on the console
        /// <summary>:STATus:QUEStionable:CH:CONDition? (overload bits 0,1,10,11,12; overheat bit 4).</summary>
        public int QuestionableCondition { get; set; }
        /// <summary>:STATus:OPERation:CH1:CONDition? (1 Edit, 2 Ready, 4 Run, 8 Hold).</summary>
        public int OperationCondition { get; set; }
        /// <summary>:SEQ:CST? (the step a running sequence is on).</summary>
        public int CurrentStep { get; set; }

        public Instrument(string model = "WF1984", int port = 5025, string host = "127.0.0.1")
        {
            Model = model; requestedPort = port; Host = host; Port = port;
        }

        // ---------------------------------------------------------------- server
        public void Start()
        {
            listener = new TcpListener(IPAddress.Parse(Host), requestedPort);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "Instrument accept" };
            acceptThread.Start();
        }

        public void Stop()
        {
            running = false;
            try { listener?.Stop(); } catch (SocketException) { }
            lock (clients) { foreach (var c in clients) c.Close(); clients.Clear(); }
            acceptThread?.Join(2000);
            acceptThread = null;
        }

        public void Dispose() { Stop(); }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (Exception) { break; }
                lock (clients) clients.Add(c);
                new Thread(() => Serve(c)) { IsBackground = true, Name = "Instrument client" }.Start();
            }
        }

        void Serve(TcpClient c)
        {
            try
            {
                c.NoDelay = true;
                var net = c.GetStream();
                var input = new BufferedStream(net);
                while (running)
                {
                    byte[] block;
                    string cmd = ReadCommand(input, out block);
                    if (cmd == null) break;
                    // Several commands on a line joined by ';' (the program sends one a line).
                    var parts = (block == null && cmd.IndexOf(';') >= 0 && cmd.IndexOf('"') < 0) ? cmd.Split(';') : new[] { cmd };
                    for (int i = 0; i < parts.Length; i++)
                    {
                        byte[] reply = Execute(parts[i], i == parts.Length - 1 ? block : null, true);
                        if (reply != null) net.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException || ex is FormatException)
            {
                if (Echo && running) Console.WriteLine("[instrument] connection closed: " + ex.Message);
            }
            finally
            {
                lock (clients) clients.Remove(c);
                c.Close();
            }
        }

        /// <summary>One command: the text up to "\n", or up to the end of a definite-length block
        /// (#&lt;d&gt;&lt;len&gt;&lt;len bytes&gt;), after which no terminator is needed (a "\n" that follows is an
        /// empty command and ignored). Null at the end of the stream.</summary>
        static string ReadCommand(Stream s, out byte[] block)
        {
            block = null;
            var sb = new StringBuilder();
            bool quoted = false;
            while (true)
            {
                int b = s.ReadByte();
                if (b < 0) return sb.Length > 0 ? sb.ToString() : null;
                if (b == '\n' && !quoted) return sb.ToString().TrimEnd('\r');
                if (b == '"') quoted = !quoted;
                if (b == '#' && !quoted)
                {
                    int d = s.ReadByte();
                    if (d >= '1' && d <= '9')
                    {
                        int len = int.Parse(Raw.GetString(ReadExact(s, d - '0')), Inv);
                        block = ReadExact(s, len);
                        return sb.ToString();
                    }
                    sb.Append('#');
                    if (d < 0 || d == '\n') return sb.ToString();
                    b = d;
                }
                sb.Append((char)b);
            }
        }

        static byte[] ReadExact(Stream s, int n)
        {
            var buf = new byte[n];
            for (int off = 0; off < n;)
            {
                int r = s.Read(buf, off, n - off);
                if (r <= 0) throw new IOException("connection closed inside a block");
                off += r;
            }
            return buf;
        }

        // ---------------------------------------------------------------- commands
        /// <summary>Handles one command as if it were received; returns the reply bytes or null.
        /// record=false keeps it out of Received (console use).</summary>
        public byte[] Execute(string text, byte[] block = null, bool record = false)
        {
            text = (text ?? "").Trim();
            if (text.Length == 0 && block == null) return null;
            int sp = text.IndexOfAny(new[] { ' ', '\t' });
            string head = sp < 0 ? text : text.Substring(0, sp);
            string arg = sp < 0 ? "" : text.Substring(sp + 1).Trim();
            bool query = head.EndsWith("?");
            string h = Norm(head.TrimEnd('?'));
            lock (sync)
            {
                if (record)
                {
                    received.Add(block == null ? text : string.Format("{0}#<{1} bytes>", text, block.Length));
                    Monitor.PulseAll(sync);
                    if (Echo) Console.WriteLine("[instrument] <- " + received[received.Count - 1]);
                }
                return query ? Query(h, arg) : Command(h, arg, block);
            }
        }

        byte[] Query(string h, string arg)
        {
            switch (h)
            {
                case "*IDN": return Line(string.Join(",", Vendor, Model, Serial, Version));
                case "*OPC": return Line("1");
                case ":SYST:ERR": return Line(errors.Count > 0 ? errors.Dequeue() : "0,\"No error\"");
                case ":STAT:QUES:CH:COND": return Line(QuestionableCondition.ToString(Inv));
                case ":STAT:WARN:COND": return Line("0");
                case ":SEQ:CST": return Line(CurrentStep.ToString(Inv));
                case ":TRAC:SEQ": return Block("", sequence);
                case ":TRAC:DATA":
                    {
                        int a;
                        if (!int.TryParse(arg, NumberStyles.Integer, Inv, out a)) { Error("-109,\"Missing parameter\""); return null; }
                        KeyValuePair<string, byte[]> w;
                        return arb.TryGetValue(a, out w) ? Block(w.Key, w.Value) : Block("", new byte[0]);
                    }
            }
            if (Regex.IsMatch(h, @"^:STAT:OPER:CH\d:COND$")) return Line(OperationCondition.ToString(Inv));
            string v = Lookup(arg.Length == 0 ? h : h + " " + arg.ToUpperInvariant());
            if (v == null)
            {
                Error("-113,\"Undefined header\"");
                Console.WriteLine("[instrument] no answer for query " + h + "? " + arg);
                return null;
            }
            double d;
            if (NumericHeader.IsMatch(h) && double.TryParse(v, NumberStyles.Float, Inv, out d))
                v = d.ToString("+0.00000000000000E+00;-0.00000000000000E+00", Inv);
            return Line(v);
        }

        byte[] Command(string h, string arg, byte[] block)
        {
            int n;
            switch (h)
            {
                case "*CLS": errors.Clear(); return null;
                case "*RST":
                    kept.Clear(); OperationCondition = 0; CurrentStep = 0;
                    return null;
                case "*SAV":
                    if (!int.TryParse(arg, NumberStyles.Integer, Inv, out n)) { Error("-104,\"Data type error\""); return null; }
                    slots[n] = kept.Where(k => !OutputHeader.IsMatch(k.Key)).ToDictionary(k => k.Key, k => k.Value);
                    return null;
                case "*RCL":
                    if (!int.TryParse(arg, NumberStyles.Integer, Inv, out n)) { Error("-104,\"Data type error\""); return null; }
                    foreach (var k in kept.Keys.Where(k => !OutputHeader.IsMatch(k)).ToList()) kept.Remove(k);
                    Dictionary<string, string> slot;
                    if (slots.TryGetValue(n, out slot)) foreach (var k in slot) kept[k.Key] = k.Value;   // never saved: defaults
                    return null;
                case ":SYST:GTL":
                case ":SOUR1:PHAS:INIT":
                    return null;
                case ":TRAC:DATA":   // <addr>,"<name>",#<d><len><payload>; payload: format(4) count(4) data
                    {
                        var m = Regex.Match(arg, "^\\s*(-?\\d+)\\s*,\\s*\"([^\"]*)\"");
                        if (block == null || !m.Success) { Error("-104,\"Data type error\""); return null; }
                        int count = block.Length >= 8 ? (block[4] << 24) | (block[5] << 16) | (block[6] << 8) | block[7] : -1;
                        int per = block.Length >= 4 && block[3] == 1 ? 6 : 2;
                        if (count < 0 || block.Length != 8 + count * per) { Error("-104,\"Data type error\""); return null; }
                        arb[int.Parse(m.Groups[1].Value, Inv)] = new KeyValuePair<string, byte[]>(m.Groups[2].Value, block);
                        return null;
                    }
                case ":TRAC:DEL":
                    if (!int.TryParse(arg, NumberStyles.Integer, Inv, out n)) { Error("-104,\"Data type error\""); return null; }
                    arb.Remove(n);
                    return null;
                case ":TRAC:SEQ":    // 0,,#<d><len><text>
                    if (block == null) { Error("-104,\"Data type error\""); return null; }
                    sequence = block;
                    if (SeqMode) OperationCondition = OpEdit;
                    return null;
                case ":TRIG:COMP":
                    if (!SeqMode) { Error("-221,\"Settings conflict\""); return null; }
                    OperationCondition = OpReady;
                    return null;
                case ":TRIG:SEL:EXEC":
                    Exec(arg.ToUpperInvariant());
                    return null;
                case ":SEQ:STAT":
                    bool on;
                    if (!ParseBool(arg, out on)) { Error("-104,\"Data type error\""); return null; }
                    kept[h] = on ? "1" : "0";
                    OperationCondition = on ? OpEdit : 0;
                    return null;
            }
            if (arg.Length == 0) { Error("-109,\"Missing parameter\""); return null; }
            if (OutputHeader.IsMatch(h))
            {
                bool on;
                if (!ParseBool(arg, out on)) { Error("-104,\"Data type error\""); return null; }
                kept[h] = on ? "1" : "0";
                return null;
            }
            if (PerFunction.IsMatch(h))   // :OUTPut1:POLarity SIN,NORM -> kept as ":OUTP1:POL SIN" = NORM
            {
                int comma = arg.IndexOf(',');
                if (comma < 0) { Error("-109,\"Missing parameter\""); return null; }
                kept[h + " " + arg.Substring(0, comma).Trim().ToUpperInvariant()] = arg.Substring(comma + 1).Trim();
                return null;
            }
            if (NumericHeader.IsMatch(h))
            {
                double d;
                if (!double.TryParse(arg, NumberStyles.Float, Inv, out d)) { Error("-104,\"Data type error\""); return null; }
                kept[h] = d.ToString("R", Inv);
                return null;
            }
            kept[h] = arg;
            return null;
        }

        void Exec(string what)
        {
            int op = OperationCondition;
            switch (what)
            {
                case "EDIT": if (SeqMode) OperationCondition = OpEdit; break;
                case "STAR": if (op == OpReady) { OperationCondition = OpRun; CurrentStep = StartStep(); } break;
                case "HOLD": if (op == OpRun) OperationCondition = OpHold; break;
                case "RES": if (op == OpHold) OperationCondition = OpRun; break;
                case "STOP":
                case "IST": if (op == OpRun || op == OpHold) OperationCondition = OpReady; break;
                case "EBR": break;   // event branch: the stand-in stays on its step
                default: Error("-224,\"Illegal parameter value\""); break;
            }
        }

        bool SeqMode { get { string v; return kept.TryGetValue(":SEQ:STAT", out v) && v == "1"; } }

        /// <summary>The start step: the first value of the SEQ= line of the stored sequence text.</summary>
        int StartStep()
        {
            foreach (var line in Raw.GetString(sequence).Split('\n'))
            {
                var l = line.Replace(" ", "").Trim();
                int n;
                if (l.StartsWith("SEQ=") && int.TryParse(l.Substring(4).Split(',')[0], NumberStyles.Integer, Inv, out n)) return n;
            }
            return 0;
        }

        void Error(string e) { errors.Enqueue(e); if (Echo) Console.WriteLine("[instrument] error queued: " + e); }

        static bool ParseBool(string a, out bool on)
        {
            a = a.Trim().ToUpperInvariant();
            double d;
            on = a == "ON";
            if (a == "ON" || a == "OFF") return true;
            if (!double.TryParse(a, NumberStyles.Float, Inv, out d)) return false;
            on = d != 0;
            return true;
        }

        static byte[] Line(string s) { return Raw.GetBytes(s + "\n"); }

        /// <summary>"&lt;name padded to 20&gt;",#&lt;d&gt;&lt;len&gt;&lt;payload&gt;: 23 bytes before the '#', no "\n" after.</summary>
        static byte[] Block(string name, byte[] payload)
        {
            string len = payload.Length.ToString(Inv);
            string head = "\"" + (name + new string(' ', 20)).Substring(0, 20) + "\",#" + len.Length.ToString(Inv) + len;
            return Raw.GetBytes(head).Concat(payload).ToArray();
        }

        // ---------------------------------------------------------------- kept values
        /// <summary>SCPI header to one spelling: upper case, short forms (the first four letters, three when
        /// the fourth is a vowel), ":SOURce"/":OUTPut" without a number taken as channel 1.
        /// ":SOURce1:FREQuency" and ":SOUR1:FREQ" both give ":SOUR1:FREQ".</summary>
        public static string Norm(string header)
        {
            string h = header.Trim().ToUpperInvariant();
            if (h.StartsWith("*")) return h;
            var nodes = h.TrimStart(':').Split(':');
            for (int i = 0; i < nodes.Length; i++)
            {
                string n = nodes[i];
                int k = n.Length;
                while (k > 0 && char.IsDigit(n[k - 1])) k--;
                string word = n.Substring(0, k), suffix = n.Substring(k);
                if (word.Length > 4) word = "AEIOU".IndexOf(word[3]) >= 0 ? word.Substring(0, 3) : word.Substring(0, 4);
                if (i == 0 && suffix.Length == 0 && (word == "SOUR" || word == "OUTP")) suffix = "1";
                nodes[i] = word + suffix;
            }
            return ":" + string.Join(":", nodes);
        }

        /// <summary>Key of a kept value: the header, plus the first argument where the query takes one
        /// (":OUTPut1:POLarity SIN").</summary>
        static string Key(string header)
        {
            header = header.Trim();
            int sp = header.IndexOf(' ');
            return sp < 0 ? Norm(header.TrimEnd('?'))
                          : Norm(header.Substring(0, sp).TrimEnd('?')) + " " + header.Substring(sp + 1).Trim().ToUpperInvariant();
        }

        string Lookup(string key)
        {
            string v;
            return kept.TryGetValue(key, out v) ? v : Default(key);
        }

        /// <summary>Power-on values: the defaults of the program's tables (src/DataRemote/tagDataTable.cs,
        /// DataRemoteMgr.ClearSettingData).</summary>
        static string Default(string key)
        {
            var m = Regex.Match(key, @"^:(SOUR|OUTP)\d(.*)$");
            if (key == ":SEQ:STAT") return "0";
            if (!m.Success) return null;
            string rest = m.Groups[2].Value;
            if (m.Groups[1].Value == "OUTP")
            {
                if (rest == "") return "0";
                if (rest.StartsWith(":POL")) return "NORM";
                if (rest.StartsWith(":SCAL")) return "FS";
                return null;
            }
            switch (rest)
            {
                case ":FREQ:LIM:HIGH": return "60000000";
                case ":FREQ:LIM:LOW": return "0";
                case ":VOLT:LIM:HIGH": return "10.5";
                case ":VOLT:LIM:LOW": return "-10.5";
                case ":PHAS:LIM:HIGH": return "1800";
                case ":PHAS:LIM:LOW": return "-1800";
                case ":PULS:DCYC:LIM:HIGH": return "100";
                case ":PULS:DCYC:LIM:LOW": return "0";
                case ":FREQ": return "1000";
                case ":FUNC": return "SIN";
                case ":VOLT": return "0.1";
                case ":VOLT:OFFS": return "0";
                case ":PHAS": return "0";
                case ":FUNC:SQU:DCYC": return "50";
            }
            return null;
        }

        // ---------------------------------------------------------------- for tests
        /// <summary>The kept value (or the default) of a header, e.g. Get(":SOURce1:FREQuency") -> "1000",
        /// Get(":OUTPut1:POLarity SIN") -> "NORM", Get(":OUTPut1") -> "1"/"0"; null if none.</summary>
        public string Get(string header) { lock (sync) return Lookup(Key(header)); }

        /// <summary>Changes a kept value the way the front panel would; the value is answered as given
        /// (numbers in the E format when they parse).</summary>
        public void Set(string header, string value) { lock (sync) kept[Key(header)] = value; }

        /// <summary>Queues the next :SYSTem:ERRor? answer, e.g. "-222,\"Data out of range\"".</summary>
        public void QueueError(string error) { lock (sync) errors.Enqueue(error); }

        /// <summary>The commands received so far, in order (a block shown as #&lt;n bytes&gt;).</summary>
        public string[] Received { get { lock (sync) return received.ToArray(); } }

        /// <summary>Waits until a received command starts with the text (case ignored).</summary>
        public bool WaitForCommand(string prefix, int timeoutMs)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (sync)
            {
                while (!received.Any(r => r.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0) return false;
                    Monitor.Wait(sync, left);
                }
                return true;
            }
        }

        /// <summary>Payload of a waveform memory (format, count, data), null if empty.</summary>
        public byte[] GetArbData(int addr) { lock (sync) { KeyValuePair<string, byte[]> w; return arb.TryGetValue(addr, out w) ? w.Value : null; } }
        public string GetArbName(int addr) { lock (sync) { KeyValuePair<string, byte[]> w; return arb.TryGetValue(addr, out w) ? w.Key : null; } }
        public void SetArbData(int addr, string name, byte[] payload)
        {
            lock (sync) { if (payload == null) arb.Remove(addr); else arb[addr] = new KeyValuePair<string, byte[]>(name ?? "", payload); }
        }

        /// <summary>The stored sequence text (:TRAC:SEQ), "" if none.</summary>
        public string SequenceText
        {
            get { lock (sync) return Raw.GetString(sequence); }
            set { lock (sync) sequence = Raw.GetBytes(value ?? ""); }
        }

        // ---------------------------------------------------------------- console
        const string Help =
@"console: a line starting with ':' or '*' runs as if received (the reply is printed)
  set <command>      same, e.g. set :SOURce1:FREQuency 2000   set :OUTPut1:POLarity SIN,INV
  get <header>       the kept value, e.g. get :OUTPut1:POLarity SIN
  cond <n>           overload/overheat register (:STATus:QUEStionable:CH:CONDition?)
  oper <n>           operation register (1 Edit, 2 Ready, 4 Run, 8 Hold)
  step <n>           current sequence step (:SEQ:CST?)
  err <code,""text"">  queue an answer for :SYSTem:ERRor?, e.g. err -222,""Data out of range""
  log | help | quit";

        /// <summary>One console line; false for quit.</summary>
        public bool ConsoleLine(string line)
        {
            line = (line ?? "").Trim();
            int sp = line.IndexOf(' ');
            string word = (sp < 0 ? line : line.Substring(0, sp)).ToLowerInvariant();
            string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            int n;
            switch (word)
            {
                case "": return true;
                case "quit": case "exit": return false;
                case "help": Console.WriteLine(Help); return true;
                case "log": foreach (var r in Received) Console.WriteLine(r); return true;
                case "err": QueueError(rest); return true;
                case "get": Console.WriteLine(Get(rest) ?? "(none)"); return true;
                case "cond": case "oper": case "step":
                    if (!int.TryParse(rest, NumberStyles.Integer, Inv, out n)) { Console.WriteLine("a number please"); return true; }
                    if (word == "cond") QuestionableCondition = n; else if (word == "oper") OperationCondition = n; else CurrentStep = n;
                    return true;
                case "set": line = rest; break;
                default:
                    if (!line.StartsWith(":") && !line.StartsWith("*")) { Console.WriteLine(Help); return true; }
                    break;
            }
            if (line.IndexOf(' ') < 0 && line.IndexOf('=') > 0) line = line.Substring(0, line.IndexOf('=')) + " " + line.Substring(line.IndexOf('=') + 1);
            var reply = Execute(line);
            if (reply != null) Console.Write(Raw.GetString(reply).TrimEnd('\n') + "\n");
            return true;
        }

#if !NO_INSTRUMENT_MAIN   // a project that compiles this file beside its own entry point defines NO_INSTRUMENT_MAIN
        public static int Main(string[] args)
        {
            var inst = new Instrument();
            var sets = new List<string>();
            int port = 5025;
            string host = "127.0.0.1";
            bool quiet = false;
            for (int i = 0; i < args.Length; i++)
            {
                string next = i + 1 < args.Length ? args[i + 1] : "";
                switch (args[i])
                {
                    case "--model": inst.Model = next; i++; break;
                    case "--port": port = int.Parse(next, Inv); i++; break;
                    case "--host": host = next; i++; break;
                    case "--serial": inst.Serial = next; i++; break;
                    case "--set": sets.Add("set " + next); i++; break;        // --set ":SOURce1:FREQuency 2000" or HEADER=VALUE
                    case "--cond": sets.Add("cond " + next); i++; break;
                    case "--quiet": quiet = true; break;
                    default:
                        Console.WriteLine("usage: Instrument.exe [--model WF1983|WF1984] [--port 5025] [--host 127.0.0.1] [--serial N]\n" +
                                          "                    [--set \"HEADER VALUE\"]... [--cond N] [--quiet]\n" + Help);
                        return args[i] == "--help" ? 0 : 2;
                }
            }
            var server = new Instrument(inst.Model, port, host) { Serial = inst.Serial, Echo = !quiet };
            foreach (var s in sets) server.ConsoleLine(s);
            server.Start();
            Console.WriteLine("instrument stand-in {0} listening on {1}:{2} (type help)", server.Model, server.Host, server.Port);
            string line;
            while ((line = Console.In.ReadLine()) != null)
                if (!server.ConsoleLine(line)) { server.Stop(); return 0; }
            Thread.Sleep(Timeout.Infinite);   // no console (stdin closed): keep serving until killed
            return 0;
        }
#endif
    }
}
