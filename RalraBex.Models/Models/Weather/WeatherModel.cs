namespace RalraBex.Models.Models.Weather
{
    /// <summary>
    /// Forecast of one day for a city.
    /// </summary>
    public class WeatherModel
    {
        public string Date { get; set; }
        public string Description { get; set; }
        public int MaxTemperature { get; set; }
        public int MinTemperature { get; set; }
    }
}
