// Stand-in for the Windows COM running object table and the ole32.dll calls that reach it. The table
// is managed; the first use hands it to the native stand-in libole32.so (ole32.c), so a caller of
// ole32's GetRunningObjectTable gets this same table back.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace RunningObjectTable
{
    /// <summary>
    /// The ole32.dll calls a registering program makes.
    /// </summary>
    public static class Ole32
    {
        [DllImport("ole32.dll")]
        static extern int SetRunningObjectTable(IRunningObjectTable table);

        static CRunningObjectTable s_table;

        public static int GetRunningObjectTable(int reserved, out IRunningObjectTable table)
        {
            if (s_table == null)
            {
                s_table = new CRunningObjectTable();
                SetRunningObjectTable(s_table);
            }
            table = s_table;
            return 0;
        }

        /// <summary>
        /// An item moniker: its display name is the delimiter followed by the item.
        /// </summary>
        public static int CreateItemMoniker(string delimiter, string item, out IMoniker moniker)
        {
            moniker = (IMoniker)new CItemMoniker(delimiter + item).GetTransparentProxy();
            return 0;
        }
    }

    /// <summary>
    /// Answers only GetDisplayName, the one moniker member the table's callers use.
    /// </summary>
    class CItemMoniker : RealProxy
    {
        string m_strDisplayName;

        public CItemMoniker(string displayName)
            : base(typeof(IMoniker))
        {
            m_strDisplayName = displayName;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            if (call.MethodName != "GetDisplayName")
                throw new NotImplementedException("IMoniker." + call.MethodName);
            return new ReturnMessage(null, new object[] { call.Args[0], call.Args[1], m_strDisplayName }, 3, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// The registered objects by cookie, in the order they registered.
    /// </summary>
    class CRunningObjectTable : IRunningObjectTable
    {
        SortedDictionary<int, KeyValuePair<IMoniker, object>> m_mapEntries = new SortedDictionary<int, KeyValuePair<IMoniker, object>>();
        int m_nNextCookie = 1;

        public int Register(int grfFlags, object punkObject, IMoniker pmkObjectName)
        {
            m_mapEntries[m_nNextCookie] = new KeyValuePair<IMoniker, object>(pmkObjectName, punkObject);
            return m_nNextCookie++;
        }

        public void Revoke(int dwRegister)
        {
            m_mapEntries.Remove(dwRegister);
        }

        /// <summary>
        /// The object registered under a moniker of the same display name; MK_E_UNAVAILABLE when none is.
        /// </summary>
        public int GetObject(IMoniker pmkObjectName, out object ppunkObject)
        {
            string name = DisplayName(pmkObjectName);
            foreach (KeyValuePair<IMoniker, object> entry in m_mapEntries.Values)
            {
                if (DisplayName(entry.Key) == name)
                {
                    ppunkObject = entry.Value;
                    return 0;
                }
            }
            ppunkObject = null;
            return unchecked((int)0x800401E3);
        }

        public void EnumRunning(out IEnumMoniker ppenumMoniker)
        {
            List<IMoniker> monikers = new List<IMoniker>();
            foreach (KeyValuePair<IMoniker, object> entry in m_mapEntries.Values)
                monikers.Add(entry.Key);
            ppenumMoniker = new CEnumMoniker(monikers);
        }

        public int IsRunning(IMoniker pmkObjectName) { throw new NotImplementedException(); }
        public void NoteChangeTime(int dwRegister, ref FILETIME pfiletime) { throw new NotImplementedException(); }
        public int GetTimeOfLastChange(IMoniker pmkObjectName, out FILETIME pfiletime) { throw new NotImplementedException(); }

        static string DisplayName(IMoniker moniker)
        {
            string name;
            moniker.GetDisplayName(null, null, out name);
            return name;
        }
    }

    /// <summary>
    /// Enumerates a snapshot of the table's monikers.
    /// </summary>
    class CEnumMoniker : IEnumMoniker
    {
        List<IMoniker> m_lMonikers;
        int m_nNext;

        public CEnumMoniker(List<IMoniker> monikers)
        {
            m_lMonikers = monikers;
        }

        /// <summary>
        /// S_OK when all asked for were fetched, else S_FALSE.
        /// </summary>
        public int Next(int celt, IMoniker[] rgelt, IntPtr pceltFetched)
        {
            int fetched = 0;
            while (fetched < celt && m_nNext < m_lMonikers.Count)
                rgelt[fetched++] = m_lMonikers[m_nNext++];
            if (pceltFetched != IntPtr.Zero)
                Marshal.WriteInt32(pceltFetched, fetched);
            return fetched == celt ? 0 : 1;
        }

        public void Reset()
        {
            m_nNext = 0;
        }

        public int Skip(int celt) { throw new NotImplementedException(); }
        public void Clone(out IEnumMoniker ppenum) { throw new NotImplementedException(); }
    }
}
