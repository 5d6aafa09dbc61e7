using System.Collections.Generic;

namespace ElviRen
{
    public class ConstantData
    {
        // The encrypted definition script shipped beside the program.
        public static readonly string Deff_File = App.Program.globalDBO + "\\Definitions.sql";

        public static readonly Dictionary<int, string> Erro_Messages = new Dictionary<int, string>
        {
            { 15, "The chosen script file does not exist." }
        };

        // Header markers of the definition script; RefreshDatabaseForm.ReadSqlFile cuts the
        // object name after each of them.
        public const string IndexHeader = "-- CREATE INDEX : ";
        public const string TableHeader = "-- CREATE TABLE : ";
        public const string ViewHeader = "-- CREATE VIEW : ";
        public const string TriggerHeader = "-- CREATE TRIGGER :";
    }
}
