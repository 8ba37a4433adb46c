/*
 * Defines three serializable groups of task settings: network identity, idle behaviour and restart
 * on failure. Each class sets ResourceManager in its constructor and exposes plain properties that
 * XmlSerializer maps to child elements. Durations are stored as xs:duration text, not as TimeSpan
 * values. In this file only the restart settings interpret that text, parsing it with XmlConvert
 * in a read-only Summary that ToString also returns.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using SchedulerResources = CALSANEX.XIA.Support.Resources.WindowsTaskScheduler;

namespace CALSANEX.XIA.Support {
    #region Network Settings
    [XmlRoot("NetworkSettings")]
    public class WindowsTaskSchedulerTaskNetworkSettings : GlobalSerializableClassicBase {
        private string _Identifier = string.Empty;
        private string _NetworkName = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerTaskNetworkSettings"/> class.
        /// </summary>
        public WindowsTaskSchedulerTaskNetworkSettings() {
            this.ResourceManager = SchedulerResources.WindowsTaskSchedulerTaskNetworkSettings.ResourceManager;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The element names Id and Name differ from the property names, so renaming the properties
        /// leaves the XML unchanged.
        /// </summary>
        [XmlElement("Id")]
        public string Identifier {
            get {
                return this._Identifier;
            }
            set {
                this._Identifier = value;
            }
        }

        [XmlElement("Name")]
        public string NetworkName {
            get {
                return this._NetworkName;
            }
            set {
                this._NetworkName = value;
            }
        }
        #endregion
    }
    #endregion
    #region Idle Settings
    [XmlRoot("IdleSettings")]
    public class WindowsTaskSchedulerTaskIdleSettings : GlobalSerializableClassicBase {
        private bool _RestartOnIdle;
        /// <summary>
        /// Duration and WaitTimeout hold xs:duration text such as PT10M. This class stores them
        /// without parsing, so malformed text is accepted here.
        /// </summary>
        private string _Duration = string.Empty;
        private string _WaitTimeout = string.Empty;
        /// <summary>
        /// Defaults to true while RestartOnIdle defaults to false, so a newly created object writes
        /// StopOnIdleEnd as true.
        /// </summary>
        private bool _StopOnIdleEnd = true;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerTaskIdleSettings"/> class.
        /// </summary>
        public WindowsTaskSchedulerTaskIdleSettings() {
            this.ResourceManager = SchedulerResources.WindowsTaskSchedulerTaskIdleSettings.ResourceManager;
        }
        #endregion

        #region Properties
        [XmlElement("Duration")]
        public string Duration {
            get {
                return this._Duration;
            }
            set {
                this._Duration = value;
            }
        }

        [XmlElement("WaitTimeout")]
        public string WaitTimeout {
            get {
                return this._WaitTimeout;
            }
            set {
                this._WaitTimeout = value;
            }
        }

        [XmlElement("RestartOnIdle")]
        public bool RestartOnIdle {
            get {
                return this._RestartOnIdle;
            }
            set {
                this._RestartOnIdle = value;
            }
        }

        [XmlElement("StopOnIdleEnd")]
        public bool StopOnIdleEnd {
            get {
                return this._StopOnIdleEnd;
            }
            set {
                this._StopOnIdleEnd = value;
            }
        }
        #endregion
    }
    #endregion
    #region Restart On Failure
    [XmlRoot("RestartOnFailure")]
    public class WindowsTaskSchedulerTaskRestartSettings : GlobalSerializableClassicBase {
        /// <summary>
        /// Summary treats a count of 0 as no restart even when Interval is set.
        /// </summary>
        private int _Count;
        private string _Interval = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerTaskRestartSettings"/> class.
        /// </summary>
        public WindowsTaskSchedulerTaskRestartSettings() {
            this.ResourceManager = SchedulerResources.WindowsTaskSchedulerTaskRestartSettings.ResourceManager;
        }
        #endregion

        #region Methods
        public override string ToString() {
            return this.Summary;
        }
        #endregion

        #region Properties
        /// <summary>
        /// XmlIgnore keeps this computed text out of the XML. ReadOnly(true) shows it as
        /// non-editable in a property grid.
        /// </summary>
        [XmlIgnore, ReadOnly(true)]
        public string Summary {
            get {
                try {
                    // An empty or null Interval means no restart, whatever Count holds.
                    if(string.IsNullOrEmpty(this.Interval) == true) {
                        return SchedulerResources.WindowsTaskSchedulerTaskRestartSettings.DoNotRestart;
                    }
                    // XmlConvert.ToTimeSpan parses xs:duration text, so PT5M gives five minutes.
                    // Text it cannot parse throws, and the catch below handles it.
                    TimeSpan Interval = XmlConvert.ToTimeSpan(this.Interval);
                    // Either a zero count or a zero-length interval means no restart. For example,
                    // Count 3 with Interval PT0S still returns DoNotRestart.
                    if((this.Count == 0) || (Interval.Ticks == 0)) {
                        return SchedulerResources.WindowsTaskSchedulerTaskRestartSettings.DoNotRestart;
                    }
                    string SummaryInterval = TimeSpanSupport.ConvertToString(Interval);
                    // For example, Interval PT10M with Count 3 passes the formatted ten-minute
                    // span as argument 0 and 3 as argument 1 of RestartSummary.
                    return string.Format(SchedulerResources.WindowsTaskSchedulerTaskRestartSettings.RestartSummary, SummaryInterval, this.Count);
                } catch(Exception Ex) {
                    // The getter returns the exception's message instead of throwing, so ToString
                    // and property grids show the error text in place of a summary.
                    return Ex.Message;
                }
            }
        }

        [XmlElement("Count")]
        public int Count {
            get {
                return this._Count;
            }
            set {
                this._Count = value;
            }
        }

        [XmlElement("Interval")]
        public string Interval {
            get {
                return this._Interval;
            }
            set {
                this._Interval = value;
            }
        }
        #endregion
    }
    #endregion
}
