using System;
using System.Data;
using GlobalVariablesNamespace;

namespace GlobalVariablesExample
{
    public static class Program
    {
        public static void Main()
        {
            GlobalVariables.SubscribeToPropertyChanged((string name, object value) => Console.WriteLine(name + " = " + value));

            GlobalVariables.varCorreo = "ana@example.com";
            GlobalVariables.varProvincia = "Salta";
            GlobalVariables.varProvincia = "Salta";
            GlobalVariables.varErrorNavegador = true;

            DataTable contacts = new DataTable("Contactos");
            contacts.Columns.Add("Nombre");
            GlobalVariables.varTablaContactos = contacts;
            // Rows added to the same table are no change to the setter, so the notice is forced.
            contacts.Rows.Add("Ana");
            GlobalVariables.ForceNotifyPropertyChanged("varTablaContactos");
        }
    }
}
