/*
 * Stand-in for the external analysis application's COM server: it is not the application, only a
 * small working replacement that the library's classes reach the way they reach the real one.
 * Register puts a factory for each served class into the ole32 stand-in (libole32.so), so that
 * `new VsaStatusClass()` creates the matching object below through CoCreateInstance. Source is the
 * connection-point container of the objects that fire events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SyreTec.Stubs
{
    public static class Server
    {
        delegate IntPtr Factory();

        [DllImport("ole32")]
        static extern void StubRegister(ref Guid clsid, Factory make);

        [DllImport("ole32")]
        static extern IntPtr StubWrapConnectionPoint(IntPtr inner);

        static readonly Dictionary<Type, Func<object>> served = new Dictionary<Type, Func<object>> {
            { typeof(VsaDataVectorClass), () => new DataVector() },
            { typeof(VsaStatusClass), () => new Status() },
            { typeof(VsaEventMaskClass), () => new EventMask() },
            { typeof(VsaMessageClass), () => new Message() },
            { typeof(VsaSystemClass), () => new SystemObject() },
            { typeof(IVsaGuiEnumClass), () => new GuiEnum() },
            { typeof(IVsaStepEditClass), () => new StepEdit() },
        };

        // The native side keeps only function pointers, so the delegates are kept alive here.
        static readonly List<Factory> factories = new List<Factory>();

        public static void Register()
        {
            foreach (var entry in served)
            {
                Func<object> make = entry.Value;
                Factory factory = () => Marshal.GetIUnknownForObject(make());
                factories.Add(factory);
                Guid clsid = entry.Key.GUID;
                StubRegister(ref clsid, factory);
            }
        }

        /// <summary>
        /// A served class's ProgId is the library class's full name, for example
        /// "SyreTec.VsaStatusClass"; the answer is its CLSID in registry form.
        /// </summary>
        internal static string ClsIdFromProgId(string progId)
        {
            Type type = served.Keys.FirstOrDefault(t => t.FullName == progId);
            if (type == null) throw new COMException("Invalid class string: " + progId, unchecked((int)0x800401F3));
            return type.GUID.ToString("B").ToUpperInvariant();
        }

        internal static IConnectionPoint Wrap(IConnectionPoint point)
        {
            IntPtr wrapper = StubWrapConnectionPoint(Marshal.GetComInterfaceForObject(point, typeof(IConnectionPoint)));
            object cp = Marshal.GetObjectForIUnknown(wrapper);
            Marshal.Release(wrapper);
            return (IConnectionPoint)cp;
        }

        internal static COMException Error(string message)
        {
            return new COMException(message, unchecked((int)0x80004005));
        }
    }

    public class Source : IConnectionPointContainer
    {
        readonly Dictionary<Guid, Point> points = new Dictionary<Guid, Point>();

        protected Source(Type source)
        {
            points[source.GUID] = new Point(this, source.GUID);
        }

        /// <summary>
        /// The sinks advised on the source interface T, in advise order.
        /// </summary>
        protected List<T> Sinks<T>()
        {
            Point point = points[typeof(T).GUID];
            lock (point.Sinks) return point.Sinks.Values.Cast<T>().ToList();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            Point point;
            if (!points.TryGetValue(riid, out point)) throw new COMException("No such connection point", unchecked((int)0x80040200));
            ppCP = Server.Wrap(point);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }
    }

    public class Point : IConnectionPoint
    {
        readonly IConnectionPointContainer owner;
        readonly Guid iid;
        int lastCookie;
        internal readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();

        internal Point(IConnectionPointContainer owner, Guid iid)
        {
            this.owner = owner;
            this.iid = iid;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (Sinks) Sinks.Add(pdwCookie = ++lastCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            lock (Sinks)
                if (!Sinks.Remove(dwCookie)) throw new COMException("No such connection", unchecked((int)0x80040200));
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = iid;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = owner;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
