using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.GuiControls
{
    public class CustomerDataFormTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-customerform-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void CustomerEnteredInTheFormIsSavedAndFound()
        {
            var result = DesktopStart.CreateDomain<CustomerDataFormRun>().CreateChangeFind(_dataFolder, null);

            // The save runs (worker), the customer is stored with the default profile and the form finishes.
            Assert.Empty(result.Dialogs);
            Assert.Equal("Ok", result.CreateResult);
            Assert.Equal(1, result.FoundByNewName);
            // The form stores the address without the spaces typed around it.
            Assert.Equal("erika@example.org", result.StoredEmail);
        }

        /// <summary>
        /// The edit form fills its lists (salutation, check-in restriction) in a set-up that reads the
        /// licence data the program reads at start; then it shows the stored customer and saves the change.
        /// </summary>
        [Fact]
        public void CustomerChangedInTheFormIsFoundByItsNewName()
        {
            var result = DesktopStart.CreateDomain<CustomerDataFormRun>().CreateChangeFind(_dataFolder, "Beispiel");

            Assert.Equal("Ok", result.EditResult);
            Assert.Equal(1, result.FoundByNewName);
            Assert.Equal("Erika", result.StoredGivenName);
        }

        [Fact]
        public void CustomerWithoutNameIsRefused()
        {
            var result = DesktopStart.CreateDomain<CustomerDataFormRun>().SubmitWithoutName(_dataFolder);

            Assert.Empty(result.Dialogs);
            // The form stays open (no result), marks the name and says it is missing; it saves nothing.
            Assert.Null(result.RefusedResult);
            Assert.True(result.NameMarked);
            Assert.Single(result.Messages);
            Assert.False(result.SavingStarted);
        }
    }
}
