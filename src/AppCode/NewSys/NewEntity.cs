/*
 * Holds one record as fifty-nine string values in memory, with no behaviour beyond storing and
 * returning them. Every private field sits behind a public get/set property that reads or writes
 * it directly, so the properties are the only way in and out, and no property touches another
 * field. Nothing is initialized, checked or derived: a new instance has null in every slot until a
 * caller assigns it, and callers may fill and read the slots in any order.
 */
namespace Com.TELMEBEX.AppCode.NewSys
{
    /// <summary>
    /// The class declares no constructor, so the language supplies a public parameterless one and
    /// callers populate the record through the setters afterwards. It overrides neither Equals nor
    /// GetHashCode, so two instances holding the same fifty-nine values still compare unequal and
    /// count as separate keys in a hash-based collection.
    /// </summary>
    public class NewEntity
    {
        /// <summary>
        /// Identifier-like values here and in mainkey and memberid are kept as text and compare
        /// character by character: "007" and "7" are different values and nothing here normalizes
        /// them.
        /// </summary>
        private string tid;
        private string memberid;
        private string username;
        private string seeid;
        private string remark;
        /// <summary>
        /// Although the name suggests a date, this is a plain string with no format check; if two
        /// values are compared as strings the order is by characters, so "10" sorts before "9"
        /// unless values are padded to equal width.
        /// </summary>
        private string regdate;
        private string datasys;
        /// <summary>
        /// Stored verbatim like every other field; the class never reads vtable or datasys itself,
        /// so whatever they mean is decided entirely by the code that sets and reads them.
        /// </summary>
        private string vtable;
        private string mainkey;
        /// <summary>
        /// Cf01 through Cf50 are fifty slots of identical shape that differ only by a two-digit,
        /// zero-padded suffix; the padding keeps them in numeric order when sorted by name, so
        /// "Cf09" comes before "Cf10", whereas an unpadded "Cf9" would sort after "Cf10".
        /// </summary>
        private string cf01;
        private string cf02;
        private string cf03;
        private string cf04;
        private string cf05;
        private string cf06;
        private string cf07;
        private string cf08;
        private string cf09;
        private string cf10;
        private string cf11;
        private string cf12;
        private string cf13;
        private string cf14;
        private string cf15;
        private string cf16;
        private string cf17;
        private string cf18;
        private string cf19;
        private string cf20;
        private string cf21;
        private string cf22;
        private string cf23;
        private string cf24;
        private string cf25;
        private string cf26;
        private string cf27;
        private string cf28;
        private string cf29;
        private string cf30;
        private string cf31;
        private string cf32;
        private string cf33;
        private string cf34;
        private string cf35;
        private string cf36;
        private string cf37;
        private string cf38;
        private string cf39;
        private string cf40;
        private string cf41;
        private string cf42;
        private string cf43;
        private string cf44;
        private string cf45;
        private string cf46;
        private string cf47;
        private string cf48;
        private string cf49;
        /// <summary>
        /// The last of the fifty slots; adding a slot needs both a new backing field here and a
        /// matching property below, since nothing generates them from a count.
        /// </summary>
        private string cf50;

        /// <summary>
        /// Each property is a pass-through: the getter returns the field and the setter stores the
        /// value unchanged, accepting null, empty strings and any length. Behaviour matches an
        /// auto-property, but anything that reads the private fields by name, such as field-based
        /// serialization or reflection, would notice if the fields were renamed or removed.
        /// </summary>
        public string Cf01
        {
            get
            {
                return this.cf01;
            }
            set
            {
                this.cf01 = value;
            }
        }

        /// <summary>
        /// Writing Cf02 does not clear or change Cf01 or any neighbour; each slot is independent,
        /// so a partially filled record keeps null in every slot that was never set.
        /// </summary>
        public string Cf02
        {
            get
            {
                return this.cf02;
            }
            set
            {
                this.cf02 = value;
            }
        }

        public string Cf03
        {
            get
            {
                return this.cf03;
            }
            set
            {
                this.cf03 = value;
            }
        }

        public string Cf04
        {
            get
            {
                return this.cf04;
            }
            set
            {
                this.cf04 = value;
            }
        }

        public string Cf05
        {
            get
            {
                return this.cf05;
            }
            set
            {
                this.cf05 = value;
            }
        }

        public string Cf06
        {
            get
            {
                return this.cf06;
            }
            set
            {
                this.cf06 = value;
            }
        }

        public string Cf07
        {
            get
            {
                return this.cf07;
            }
            set
            {
                this.cf07 = value;
            }
        }

        public string Cf08
        {
            get
            {
                return this.cf08;
            }
            set
            {
                this.cf08 = value;
            }
        }

        public string Cf09
        {
            get
            {
                return this.cf09;
            }
            set
            {
                this.cf09 = value;
            }
        }

        public string Cf10
        {
            get
            {
                return this.cf10;
            }
            set
            {
                this.cf10 = value;
            }
        }

        public string Cf11
        {
            get
            {
                return this.cf11;
            }
            set
            {
                this.cf11 = value;
            }
        }

        public string Cf12
        {
            get
            {
                return this.cf12;
            }
            set
            {
                this.cf12 = value;
            }
        }

        public string Cf13
        {
            get
            {
                return this.cf13;
            }
            set
            {
                this.cf13 = value;
            }
        }

        public string Cf14
        {
            get
            {
                return this.cf14;
            }
            set
            {
                this.cf14 = value;
            }
        }

        public string Cf15
        {
            get
            {
                return this.cf15;
            }
            set
            {
                this.cf15 = value;
            }
        }

        public string Cf16
        {
            get
            {
                return this.cf16;
            }
            set
            {
                this.cf16 = value;
            }
        }

        public string Cf17
        {
            get
            {
                return this.cf17;
            }
            set
            {
                this.cf17 = value;
            }
        }

        public string Cf18
        {
            get
            {
                return this.cf18;
            }
            set
            {
                this.cf18 = value;
            }
        }

        public string Cf19
        {
            get
            {
                return this.cf19;
            }
            set
            {
                this.cf19 = value;
            }
        }

        public string Cf20
        {
            get
            {
                return this.cf20;
            }
            set
            {
                this.cf20 = value;
            }
        }

        public string Cf21
        {
            get
            {
                return this.cf21;
            }
            set
            {
                this.cf21 = value;
            }
        }

        public string Cf22
        {
            get
            {
                return this.cf22;
            }
            set
            {
                this.cf22 = value;
            }
        }

        public string Cf23
        {
            get
            {
                return this.cf23;
            }
            set
            {
                this.cf23 = value;
            }
        }

        public string Cf24
        {
            get
            {
                return this.cf24;
            }
            set
            {
                this.cf24 = value;
            }
        }

        public string Cf25
        {
            get
            {
                return this.cf25;
            }
            set
            {
                this.cf25 = value;
            }
        }

        public string Cf26
        {
            get
            {
                return this.cf26;
            }
            set
            {
                this.cf26 = value;
            }
        }

        public string Cf27
        {
            get
            {
                return this.cf27;
            }
            set
            {
                this.cf27 = value;
            }
        }

        public string Cf28
        {
            get
            {
                return this.cf28;
            }
            set
            {
                this.cf28 = value;
            }
        }

        public string Cf29
        {
            get
            {
                return this.cf29;
            }
            set
            {
                this.cf29 = value;
            }
        }

        public string Cf30
        {
            get
            {
                return this.cf30;
            }
            set
            {
                this.cf30 = value;
            }
        }

        public string Cf31
        {
            get
            {
                return this.cf31;
            }
            set
            {
                this.cf31 = value;
            }
        }

        public string Cf32
        {
            get
            {
                return this.cf32;
            }
            set
            {
                this.cf32 = value;
            }
        }

        public string Cf33
        {
            get
            {
                return this.cf33;
            }
            set
            {
                this.cf33 = value;
            }
        }

        public string Cf34
        {
            get
            {
                return this.cf34;
            }
            set
            {
                this.cf34 = value;
            }
        }

        public string Cf35
        {
            get
            {
                return this.cf35;
            }
            set
            {
                this.cf35 = value;
            }
        }

        public string Cf36
        {
            get
            {
                return this.cf36;
            }
            set
            {
                this.cf36 = value;
            }
        }

        public string Cf37
        {
            get
            {
                return this.cf37;
            }
            set
            {
                this.cf37 = value;
            }
        }

        public string Cf38
        {
            get
            {
                return this.cf38;
            }
            set
            {
                this.cf38 = value;
            }
        }

        public string Cf39
        {
            get
            {
                return this.cf39;
            }
            set
            {
                this.cf39 = value;
            }
        }

        public string Cf40
        {
            get
            {
                return this.cf40;
            }
            set
            {
                this.cf40 = value;
            }
        }

        public string Cf41
        {
            get
            {
                return this.cf41;
            }
            set
            {
                this.cf41 = value;
            }
        }

        public string Cf42
        {
            get
            {
                return this.cf42;
            }
            set
            {
                this.cf42 = value;
            }
        }

        public string Cf43
        {
            get
            {
                return this.cf43;
            }
            set
            {
                this.cf43 = value;
            }
        }

        public string Cf44
        {
            get
            {
                return this.cf44;
            }
            set
            {
                this.cf44 = value;
            }
        }

        public string Cf45
        {
            get
            {
                return this.cf45;
            }
            set
            {
                this.cf45 = value;
            }
        }

        public string Cf46
        {
            get
            {
                return this.cf46;
            }
            set
            {
                this.cf46 = value;
            }
        }

        public string Cf47
        {
            get
            {
                return this.cf47;
            }
            set
            {
                this.cf47 = value;
            }
        }

        public string Cf48
        {
            get
            {
                return this.cf48;
            }
            set
            {
                this.cf48 = value;
            }
        }

        public string Cf49
        {
            get
            {
                return this.cf49;
            }
            set
            {
                this.cf49 = value;
            }
        }

        /// <summary>
        /// There is no indexer or array over the slots, so reaching one by its number means naming
        /// its property, from Cf01 to Cf50, or looking it up by name.
        /// </summary>
        public string Cf50
        {
            get
            {
                return this.cf50;
            }
            set
            {
                this.cf50 = value;
            }
        }

        /// <summary>
        /// The remaining nine properties appear in alphabetical order of name rather than field
        /// order; declaration order changes nothing about how values are stored or returned.
        /// </summary>
        public string Datasys
        {
            get
            {
                return this.datasys;
            }
            set
            {
                this.datasys = value;
            }
        }

        public string Mainkey
        {
            get
            {
                return this.mainkey;
            }
            set
            {
                this.mainkey = value;
            }
        }

        /// <summary>
        /// A null Memberid and an empty one are distinct states here, since the class does not
        /// collapse them, so checks for a missing value need to cover both.
        /// </summary>
        public string Memberid
        {
            get
            {
                return this.memberid;
            }
            set
            {
                this.memberid = value;
            }
        }

        /// <summary>
        /// Regdate returns exactly what was stored, so a caller expecting a date has to parse it
        /// and handle null or text that does not parse.
        /// </summary>
        public string Regdate
        {
            get
            {
                return this.regdate;
            }
            set
            {
                this.regdate = value;
            }
        }

        /// <summary>
        /// Remark has no length limit at this level; any limit a store imposes is not enforced when
        /// the value is set.
        /// </summary>
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }

        public string Seeid
        {
            get
            {
                return this.seeid;
            }
            set
            {
                this.seeid = value;
            }
        }

        /// <summary>
        /// Tid is read and written as text, and setting it does not affect Mainkey or Memberid, so
        /// keeping those consistent with one another is up to the caller.
        /// </summary>
        public string Tid
        {
            get
            {
                return this.tid;
            }
            set
            {
                this.tid = value;
            }
        }

        public string Username
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
            }
        }

        /// <summary>
        /// Like the rest, this neither trims nor alters the string, and because strings are
        /// immutable a caller can change the stored value only by assigning again.
        /// </summary>
        public string Vtable
        {
            get
            {
                return this.vtable;
            }
            set
            {
                this.vtable = value;
            }
        }
    }
}
