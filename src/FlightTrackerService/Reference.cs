namespace selteDor.FlightTrackerService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class AirlineFlightHistoryMessage {
        
        private string messageField;
        
        private string statusField;
        
        private int airlineFlightHistoryEventIdField;
        
        private bool airlineFlightHistoryEventIdFieldSpecified;
        
        private int airlineFlightHistoryMessageIdField;
        
        private bool airlineFlightHistoryMessageIdFieldSpecified;
        
        private System.DateTime dateTimeMessageRecordedField;
        
        private bool dateTimeMessageRecordedFieldSpecified;
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryEventId {
            get {
                return this.airlineFlightHistoryEventIdField;
            }
            set {
                this.airlineFlightHistoryEventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryEventIdSpecified {
            get {
                return this.airlineFlightHistoryEventIdFieldSpecified;
            }
            set {
                this.airlineFlightHistoryEventIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryMessageId {
            get {
                return this.airlineFlightHistoryMessageIdField;
            }
            set {
                this.airlineFlightHistoryMessageIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryMessageIdSpecified {
            get {
                return this.airlineFlightHistoryMessageIdFieldSpecified;
            }
            set {
                this.airlineFlightHistoryMessageIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateTimeMessageRecorded {
            get {
                return this.dateTimeMessageRecordedField;
            }
            set {
                this.dateTimeMessageRecordedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeMessageRecordedSpecified {
            get {
                return this.dateTimeMessageRecordedFieldSpecified;
            }
            set {
                this.dateTimeMessageRecordedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class AirlineFlightHistoryEvent {
        
        private AirlineFlightHistoryMessage[] airlineFlightHistoryMessageField;
        
        private System.DateTime actualArrivalField;
        
        private bool actualArrivalFieldSpecified;
        
        private System.DateTime actualDepartureField;
        
        private bool actualDepartureFieldSpecified;
        
        private int airlineFlightHistoryEventIdField;
        
        private bool airlineFlightHistoryEventIdFieldSpecified;
        
        private int airlineFlightHistoryIdField;
        
        private bool airlineFlightHistoryIdFieldSpecified;
        
        private string arrivalGateField;
        
        private string arrivalTerminalField;
        
        private string baggageClaimField;
        
        private System.DateTime dateTimeRecordedField;
        
        private bool dateTimeRecordedFieldSpecified;
        
        private string departureGateField;
        
        private string departureTerminalField;
        
        private System.DateTime estimatedArrivalField;
        
        private bool estimatedArrivalFieldSpecified;
        
        private System.DateTime estimatedDepartureField;
        
        private bool estimatedDepartureFieldSpecified;
        
        private System.DateTime runwayArrivalField;
        
        private bool runwayArrivalFieldSpecified;
        
        private System.DateTime runwayDepartureField;
        
        private bool runwayDepartureFieldSpecified;
        
        private System.DateTime scheduledArrivalField;
        
        private bool scheduledArrivalFieldSpecified;
        
        private System.DateTime scheduledDepartureField;
        
        private bool scheduledDepartureFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AirlineFlightHistoryMessage")]
        public AirlineFlightHistoryMessage[] AirlineFlightHistoryMessage {
            get {
                return this.airlineFlightHistoryMessageField;
            }
            set {
                this.airlineFlightHistoryMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualArrival {
            get {
                return this.actualArrivalField;
            }
            set {
                this.actualArrivalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualArrivalSpecified {
            get {
                return this.actualArrivalFieldSpecified;
            }
            set {
                this.actualArrivalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualDeparture {
            get {
                return this.actualDepartureField;
            }
            set {
                this.actualDepartureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualDepartureSpecified {
            get {
                return this.actualDepartureFieldSpecified;
            }
            set {
                this.actualDepartureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryEventId {
            get {
                return this.airlineFlightHistoryEventIdField;
            }
            set {
                this.airlineFlightHistoryEventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryEventIdSpecified {
            get {
                return this.airlineFlightHistoryEventIdFieldSpecified;
            }
            set {
                this.airlineFlightHistoryEventIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryId {
            get {
                return this.airlineFlightHistoryIdField;
            }
            set {
                this.airlineFlightHistoryIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryIdSpecified {
            get {
                return this.airlineFlightHistoryIdFieldSpecified;
            }
            set {
                this.airlineFlightHistoryIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ArrivalGate {
            get {
                return this.arrivalGateField;
            }
            set {
                this.arrivalGateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ArrivalTerminal {
            get {
                return this.arrivalTerminalField;
            }
            set {
                this.arrivalTerminalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaggageClaim {
            get {
                return this.baggageClaimField;
            }
            set {
                this.baggageClaimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateTimeRecorded {
            get {
                return this.dateTimeRecordedField;
            }
            set {
                this.dateTimeRecordedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeRecordedSpecified {
            get {
                return this.dateTimeRecordedFieldSpecified;
            }
            set {
                this.dateTimeRecordedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartureGate {
            get {
                return this.departureGateField;
            }
            set {
                this.departureGateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartureTerminal {
            get {
                return this.departureTerminalField;
            }
            set {
                this.departureTerminalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedArrival {
            get {
                return this.estimatedArrivalField;
            }
            set {
                this.estimatedArrivalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedArrivalSpecified {
            get {
                return this.estimatedArrivalFieldSpecified;
            }
            set {
                this.estimatedArrivalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedDeparture {
            get {
                return this.estimatedDepartureField;
            }
            set {
                this.estimatedDepartureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedDepartureSpecified {
            get {
                return this.estimatedDepartureFieldSpecified;
            }
            set {
                this.estimatedDepartureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime RunwayArrival {
            get {
                return this.runwayArrivalField;
            }
            set {
                this.runwayArrivalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunwayArrivalSpecified {
            get {
                return this.runwayArrivalFieldSpecified;
            }
            set {
                this.runwayArrivalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime RunwayDeparture {
            get {
                return this.runwayDepartureField;
            }
            set {
                this.runwayDepartureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunwayDepartureSpecified {
            get {
                return this.runwayDepartureFieldSpecified;
            }
            set {
                this.runwayDepartureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledArrival {
            get {
                return this.scheduledArrivalField;
            }
            set {
                this.scheduledArrivalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledArrivalSpecified {
            get {
                return this.scheduledArrivalFieldSpecified;
            }
            set {
                this.scheduledArrivalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledDeparture {
            get {
                return this.scheduledDepartureField;
            }
            set {
                this.scheduledDepartureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledDepartureSpecified {
            get {
                return this.scheduledDepartureFieldSpecified;
            }
            set {
                this.scheduledDepartureFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class AirlineFlightHistory {
        
        private AirlineFlightHistoryEvent[] airlineFlightHistoryEventField;
        
        private Airline airlineField;
        
        private Airport originField;
        
        private Airport destinationField;
        
        private string aircraftTypeField;
        
        private int airlineFlightHistoryIdField;
        
        private bool airlineFlightHistoryIdFieldSpecified;
        
        private string dataSourceField;
        
        private int flightHistoryIdField;
        
        private bool flightHistoryIdFieldSpecified;
        
        private string flightNumberField;
        
        private string segmentStatusCodeField;
        
        private string segmentStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AirlineFlightHistoryEvent")]
        public AirlineFlightHistoryEvent[] AirlineFlightHistoryEvent {
            get {
                return this.airlineFlightHistoryEventField;
            }
            set {
                this.airlineFlightHistoryEventField = value;
            }
        }
        
        /// <remarks/>
        public Airline Airline {
            get {
                return this.airlineField;
            }
            set {
                this.airlineField = value;
            }
        }
        
        /// <remarks/>
        public Airport Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        public Airport Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AircraftType {
            get {
                return this.aircraftTypeField;
            }
            set {
                this.aircraftTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryId {
            get {
                return this.airlineFlightHistoryIdField;
            }
            set {
                this.airlineFlightHistoryIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryIdSpecified {
            get {
                return this.airlineFlightHistoryIdFieldSpecified;
            }
            set {
                this.airlineFlightHistoryIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightHistoryId {
            get {
                return this.flightHistoryIdField;
            }
            set {
                this.flightHistoryIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightHistoryIdSpecified {
            get {
                return this.flightHistoryIdFieldSpecified;
            }
            set {
                this.flightHistoryIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SegmentStatusCode {
            get {
                return this.segmentStatusCodeField;
            }
            set {
                this.segmentStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SegmentStatus {
            get {
                return this.segmentStatusField;
            }
            set {
                this.segmentStatusField = value;
            }
        }
    }
}
