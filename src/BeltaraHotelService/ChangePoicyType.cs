namespace selteDor.BeltaraHotelService {
    using System;
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    public enum ChangePoicyType : int {
        
        Amendment = 0,
        
        Namechange = 1,
        
        Other = 2,
    }
}
