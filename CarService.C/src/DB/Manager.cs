namespace CarService.C.DB
{
    /// <summary>
    /// The program's database manager (App.DB): commands, connections, transactions and the
    /// schema updates of App.UpdateDB, all from the framework's DBManager.
    /// </summary>
    public class Manager : Drarivan.C.DBManager
    {
    }
}
