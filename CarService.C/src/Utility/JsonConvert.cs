namespace CarService.C.Utility
{
    /// <summary>
    /// JSON text of an object (the LINE push body in Network.Line), by Newtonsoft.Json.
    /// </summary>
    public static class JsonConvert
    {
        public static class SimpleJson
        {
            public static string Serialize(object obj)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            }
        }
    }
}
