/*
 * Two plain data holders keep string values: one has forty numbered text slots, the other has five
 * named settings. Each public property reads and writes only its own private field. No property
 * checks, converts or derives anything, and the two classes share no state and need no call order.
 * A new instance starts with every value null, because neither constructor assigns anything. The
 * attributes affect only the debugger view and the JIT's inlining choices, not the stored data.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace vBHXH.Models
{
    /// <summary>
    /// Holds forty independent string values, numbered 01 to 40, as separate properties rather than
    /// a collection. Code that walks all of them must name each property in turn. Setting one slot,
    /// say CT05, leaves the other thirty-nine untouched, and no slot depends on another.
    /// </summary>
    public class NoiDung959
    {
        /// <summary>
        /// Hiding each backing field from the debugger's variable windows means a value shows only
        /// once there, under its CTnn property. This has no effect at runtime. Field ctnn belongs
        /// only to property CTnn, so adding or renumbering a slot needs both declarations with
        /// matching numbers.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct01;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct02;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct03;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct04;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct05;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct06;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct07;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct08;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct09;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct10;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct11;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct12;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct13;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct14;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct15;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct16;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct17;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct18;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct19;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct20;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct21;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct22;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct23;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct24;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct25;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct26;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct27;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct28;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct29;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct30;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct31;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct32;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct33;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct34;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct35;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct36;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct37;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct38;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct39;

        /// <summary>
        /// This is the last slot. No constant or array records the count of forty; it exists only
        /// in these declarations.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ct40;

        /// <summary>
        /// The getter hands back the stored reference, which is null until a setter runs. The
        /// setter stores whatever it is given, including null or an empty string, with no trimming
        /// or length check. Strings are immutable, so a caller cannot change the stored text after
        /// setting it. NoInlining keeps every get and set a real method call, which also shows up
        /// in stack traces.
        /// </summary>
        public string CT01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct01; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct01 = value; }
        }

        public string CT02
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct02; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct02 = value; }
        }

        public string CT03
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct03; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct03 = value; }
        }

        public string CT04
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct04; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct04 = value; }
        }

        public string CT05
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct05; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct05 = value; }
        }

        public string CT06
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct06; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct06 = value; }
        }

        public string CT07
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct07; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct07 = value; }
        }

        public string CT08
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct08; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct08 = value; }
        }

        public string CT09
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct09; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct09 = value; }
        }

        public string CT10
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct10; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct10 = value; }
        }

        public string CT11
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct11; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct11 = value; }
        }

        public string CT12
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct12; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct12 = value; }
        }

        public string CT13
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct13; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct13 = value; }
        }

        public string CT14
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct14; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct14 = value; }
        }

        public string CT15
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct15; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct15 = value; }
        }

        public string CT16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct16; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct16 = value; }
        }

        public string CT17
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct17; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct17 = value; }
        }

        public string CT18
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct18; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct18 = value; }
        }

        public string CT19
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct19; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct19 = value; }
        }

        /// <summary>
        /// Nothing in these accessors locks. If two threads set the same slot, the last write wins.
        /// A reference read or write is atomic, so a reader sees either the old or the new string
        /// whole. Reading several slots one after another, though, gives no consistent snapshot of
        /// the object.
        /// </summary>
        public string CT20
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct20; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct20 = value; }
        }

        public string CT21
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct21; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct21 = value; }
        }

        public string CT22
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct22; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct22 = value; }
        }

        public string CT23
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct23; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct23 = value; }
        }

        public string CT24
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct24; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct24 = value; }
        }

        public string CT25
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct25; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct25 = value; }
        }

        public string CT26
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct26; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct26 = value; }
        }

        public string CT27
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct27; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct27 = value; }
        }

        public string CT28
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct28; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct28 = value; }
        }

        public string CT29
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct29; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct29 = value; }
        }

        public string CT30
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct30; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct30 = value; }
        }

        public string CT31
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct31; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct31 = value; }
        }

        public string CT32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct32; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct32 = value; }
        }

        public string CT33
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct33; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct33 = value; }
        }

        public string CT34
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct34; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct34 = value; }
        }

        public string CT35
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct35; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct35 = value; }
        }

        public string CT36
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct36; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct36 = value; }
        }

        public string CT37
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct37; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct37 = value; }
        }

        public string CT38
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct38; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct38 = value; }
        }

        public string CT39
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct39; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct39 = value; }
        }

        /// <summary>
        /// Every slot has a public getter and setter, and the class has a public parameterless
        /// constructor. That is the shape reflection-based serializers such as XmlSerializer or
        /// System.Text.Json need to create and fill an instance property by property.
        /// </summary>
        public string CT40
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ct40; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ct40 = value; }
        }

        /// <summary>
        /// The empty body leaves all forty fields at null. A caller that uses a value without
        /// checking fails on an unset slot; for example, new NoiDung959().CT01.Length throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoiDung959()
        {
        }
    }

    /// <summary>
    /// Holds five independent strings. Nothing links Uri, UriIP and UriHttps: setting one neither
    /// derives nor checks the others. No format is enforced, so text like "abc" is accepted in any
    /// of them.
    /// </summary>
    public class SettingConfig
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uri;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uriIP;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uriHttps;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string caseLogin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string webApiAddress;

        /// <summary>
        /// The value is kept as a string, not as System.Uri, so nothing parses it when it is set. A
        /// malformed value is stored as-is, and any parsing or validation has to happen where the
        /// value is used.
        /// </summary>
        public string Uri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return uri; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { uri = value; }
        }

        public string UriIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return uriIP; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { uriIP = value; }
        }

        public string UriHttps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return uriHttps; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { uriHttps = value; }
        }

        /// <summary>
        /// Stored as free text rather than as an enum, so any value is accepted. Comparing it with
        /// == or string.Equals without options is ordinal and case-sensitive, so "A" and "a" count
        /// as different values.
        /// </summary>
        public string CaseLogin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return caseLogin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { caseLogin = value; }
        }

        /// <summary>
        /// Kept separately from the three Uri properties and never combined with them here. No
        /// normalization happens, so "x/" and "x" stay two distinct stored values.
        /// </summary>
        public string WebApiAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return webApiAddress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { webApiAddress = value; }
        }

        /// <summary>
        /// Like the other constructor, this assigns nothing, so all five settings are null until
        /// set. The class supplies no defaults of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingConfig()
        {
        }
    }
}
