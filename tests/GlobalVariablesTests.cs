/*
 * Tests that GlobalVariables notifies subscribers only when a value really changes, and that a
 * forced notice carries the current value for a known name. Each test subscribes a fresh recording
 * list after any setup assignments, so only the calls under test are recorded.
 */
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace GlobalVariablesNamespace.Tests
{
    // One class for all tests: GlobalVariables is static and the tests never remove a subscription,
    // so the tests must run one after another, and each asserts only what its own callback recorded.
    public class GlobalVariablesTests
    {
        /// <summary>
        /// The returned list collects every (name, value) pair from this point on. Older lists keep
        /// filling, because subscriptions are never removed.
        /// </summary>
        private static List<(string, object)> Subscribe()
        {
            List<(string, object)> notices = new List<(string, object)>();
            GlobalVariables.SubscribeToPropertyChanged((string name, object value) => notices.Add((name, value)));
            return notices;
        }

        [Fact]
        public void SetterStoresValueAndNotifiesOnlyRealChanges()
        {
            List<(string, object)> notices = Subscribe();

            GlobalVariables.varCorreo = "ana@example.com";
            // Assigning an equal string again must not notify, so exactly one notice is expected.
            GlobalVariables.varCorreo = "ana@example.com";
            Assert.Equal(new[] { ("varCorreo", (object)"ana@example.com") }, notices);
            Assert.Equal("ana@example.com", GlobalVariables.varCorreo);

            notices.Clear();
            // Going from a string to null notifies once, and null to null does not.
            GlobalVariables.varCorreo = null;
            GlobalVariables.varCorreo = null;
            Assert.Equal(new[] { ("varCorreo", (object)null) }, notices);
            Assert.Null(GlobalVariables.varCorreo);
        }

        [Fact]
        public void ForceNotifySendsCurrentValueOnlyForAnExactName()
        {
            // This is set before subscribing so the setter's own notice, if any, is not recorded.
            GlobalVariables.varProvincia = "Salta";
            List<(string, object)> notices = Subscribe();

            GlobalVariables.ForceNotifyPropertyChanged("varProvincia");
            // An unknown name produces no notice and no exception.
            GlobalVariables.ForceNotifyPropertyChanged("varNoExiste");

            Assert.Equal(new[] { ("varProvincia", (object)"Salta") }, notices);
        }

        [Fact]
        public void DataTableCountsAsChangedOnlyWhenAnotherInstanceIsSet()
        {
            DataTable contacts = new DataTable();
            contacts.Columns.Add("Nombre");
            GlobalVariables.varTablaContactos = contacts;
            List<(string, object)> notices = Subscribe();

            contacts.Rows.Add("Ana");
            // Re-assigning the same instance after adding a row counts as no change.
            GlobalVariables.varTablaContactos = contacts;
            Assert.Empty(notices);

            DataTable otherContacts = new DataTable();
            GlobalVariables.varTablaContactos = otherContacts;
            Assert.Equal(new[] { ("varTablaContactos", (object)otherContacts) }, notices);
        }
    }
}
