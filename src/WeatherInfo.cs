/// <summary>
/// Plain data holders for weather values, with every field a string: weatherInfo holds one day's
/// forecast, with maximum and minimum temperatures in both Celsius and Fahrenheit.
/// </summary>
public class weatherInfo
{
    public string date { get; set; }
    public string tempMaxC { get; set; }
    public string tempMaxF { get; set; }
    public string tempMinC { get; set; }
    public string tempMinF { get; set; }
    public string weatherIconUrl { get; set; }
    public string windspeedMiles { get; set; }
    public string windspeedKmph { get; set; }
    public string winddirection { get; set; }
    public string weatherDesc { get; set; }
}

/// <summary>
/// Present conditions carry one temperature pair instead of a maximum and minimum and add humidity;
/// neither class converts between units.
/// </summary>
public class currentInfo
{
    public string temp_C { get; set; }
    public string temp_F { get; set; }
    public string weatherIconUrl { get; set; }
    public string windspeedMiles { get; set; }
    public string windspeedKmph { get; set; }
    public string winddirection { get; set; }
    public string weatherDesc { get; set; }
    public string humidity { get; set; }
}
