/*
 * Holds an airline's code, name, IATA code and ICAO code, set either through the property setters
 * or through the four-argument constructor.
 */
namespace selteDor.Activities.TripTools.FlightTracker
{
    public class AirlineElement
    {
        public string AirlineCode { get; set; }
        public string AirlineName{ get; set;}
        public string IATACode { get; set; }
        public string ICAOCode { get; set; }


        public AirlineElement()
        { 
        }
        public AirlineElement(string AirlineCode,string AirlineName,string IATACode,string ICAOCode)
        {
            this.AirlineCode = AirlineCode;
            this.AirlineName = AirlineName;
            this.IATACode = IATACode;
            this.ICAOCode = ICAOCode;       
        }

        /// <summary>
        /// The lowercase toString does not override Object.ToString, so callers must call it by
        /// name. Example: "A1", "Air", "AA", "AAA" give "A1( Air )AA,AAA".
        /// </summary>
        public string toString()
        {
            return AirlineCode + "( " + AirlineName + " )" + IATACode + "," + ICAOCode;
        }
    }
}
