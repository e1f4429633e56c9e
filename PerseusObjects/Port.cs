/*
 * Describes one device port: a display name, its number, and focuser and telescope offsets. The
 * offset getters read user settings chosen by Number 1-4 and the setters write and save them, so
 * two Port objects with the same number share their offsets. A Number outside 1-4, as left by the
 * parameterless constructor, reads 0 or the instance's own pair and saves nothing.
 * TelescopeOffsets is a read-only RA/Dec pair.
 */
namespace PerseusObjects
{
    /// <summary>
    /// Ports are what are stored 
    /// </summary>
    public class Port
    {
        #region Internal Objects
        private string name;
        private int number;
        private int focuseroffset;
        /// <summary>
        /// Returned by the TelescopeOffset getter only for a Number outside 1-4; starts as 0.0,
        /// 0.0.
        /// </summary>
        TelescopeOffsets TeleOff = new TelescopeOffsets();
        #endregion

        #region Public Objects

        #region Constructors

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves Number 0 and
        /// Name null, so both offsets fall to their default cases.
        /// </summary>
        public Port()
        {

        }
        /// <summary>
        /// Port 3 gets the name "Port 3" and Number 3, which ties it to the Port3 settings.
        /// </summary>
        public Port(int PortNumber)
        {
            name = "Port " +  PortNumber;
            number=PortNumber;
        }
        #endregion

        /// <summary>
        /// Name of this port
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Physical Port Number on the Perseus - 1-4
        /// </summary>
        public int Number
        {
            get { return number; }
            // Changing Number points the offsets at another port's settings without moving any
            // values.
            set { number = value; }
        }
        /// <summary>
        /// This is just an offset of the current position, 
        /// papervalue = setvalue - FocuserOffset
        /// </summary>
        public int FocuserOffset
        {
            // Reads the setting for Number, so a value saved through any Port of the same number
            // shows here; other numbers give 0.
            get
            {
                switch (Number)
                {
                    case (1):
                        return PerseusObjects.Properties.Settings.Default.Port1FocuserOffset;

                    case (2):
                        return PerseusObjects.Properties.Settings.Default.Port2FocuserOffset;

                    case (3):
                        return PerseusObjects.Properties.Settings.Default.Port3FocuserOffset;

                    case (4):
                        return PerseusObjects.Properties.Settings.Default.Port4FocuserOffset;
                    default:
                        return 0;
                }
            }
            set
            {
                // Saved only for 1-4: a Port with Number 2 set to 150 stores 150 in
                // Port2FocuserOffset and saves, while Number 0 returns before Save.
                focuseroffset = value;
                switch (Number)
                {
                    case (1):
                        PerseusObjects.Properties.Settings.Default.Port1FocuserOffset = focuseroffset;
                        break;

                    case (2):
                        PerseusObjects.Properties.Settings.Default.Port2FocuserOffset = focuseroffset;
                        break;

                    case (3):
                        PerseusObjects.Properties.Settings.Default.Port3FocuserOffset = focuseroffset;
                        break;

                    case (4):
                        PerseusObjects.Properties.Settings.Default.Port4FocuserOffset = focuseroffset;
                        break;

                    default:
                        return;
                }
                PerseusObjects.Properties.Settings.Default.Save();
            }

        }

        public TelescopeOffsets TelescopeOffset
        {
            // Like FocuserOffset, reads from settings by Number, so every Port object of a given
            // number sees the saved offsets; a Number outside 1-4 reports the instance's value.
            get
            {
                switch (Number)
                {
                    case (1):
                        return new TelescopeOffsets(PerseusObjects.Properties.Settings.Default.Port1RAOffset, PerseusObjects.Properties.Settings.Default.Port1DecOffset);

                    case (2):
                        return new TelescopeOffsets(PerseusObjects.Properties.Settings.Default.Port2RAOffset, PerseusObjects.Properties.Settings.Default.Port2DecOffset);

                    case (3):
                        return new TelescopeOffsets(PerseusObjects.Properties.Settings.Default.Port3RAOffset, PerseusObjects.Properties.Settings.Default.Port3DecOffset);

                    case (4):
                        return new TelescopeOffsets(PerseusObjects.Properties.Settings.Default.Port4RAOffset, PerseusObjects.Properties.Settings.Default.Port4DecOffset);
                    default:
                        return TeleOff;
                }
            }
            // Settings hold no TelescopeOffsets entry, so the pair is split into two doubles:
            // setting (1.5, -0.25) on Port 4 saves Port4RAOffset 1.5 and Port4DecOffset -0.25.
            set
            {
                TeleOff = value;
                switch (Number)
                {
                    case (1):
                        PerseusObjects.Properties.Settings.Default.Port1RAOffset = value.RAOffset;
                        PerseusObjects.Properties.Settings.Default.Port1DecOffset = value.DecOffset;
                        break;

                    case (2):
                        PerseusObjects.Properties.Settings.Default.Port2RAOffset = value.RAOffset;
                        PerseusObjects.Properties.Settings.Default.Port2DecOffset = value.DecOffset;
                        break;

                    case (3):
                        PerseusObjects.Properties.Settings.Default.Port3RAOffset = value.RAOffset;
                        PerseusObjects.Properties.Settings.Default.Port3DecOffset = value.DecOffset;
                        break;

                    case (4):
                        PerseusObjects.Properties.Settings.Default.Port4RAOffset = value.RAOffset;
                        PerseusObjects.Properties.Settings.Default.Port4DecOffset = value.DecOffset;
                        break;

                    default:
                        return;
                }
                PerseusObjects.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Namespacing for target offsets
        /// </summary>
        public class TelescopeOffsets
        {
            /// <summary>
            /// Set only by the two-value constructor; the properties have no setters, so changing
            /// an offset means assigning a new object.
            /// </summary>
            private double _RAOffset;
            private double _DecOffset;
            public double RAOffset 
            {
                get { return _RAOffset; }
            }

            public double DecOffset
            {
                get { return _DecOffset; }
            }
            /// <summary>
            /// Does absolutly nothing
            /// </summary>
            public TelescopeOffsets()
            {}

            public TelescopeOffsets(double raoffset, double decoffset)
            {
                _RAOffset=raoffset;
                _DecOffset=decoffset;
            }
        }


        #endregion
    }
}
