/*
 * Verifies that the three settings properties of SCSMServer read the values of settings objects
 * committed to the server, turning numeric strings into numbers. Before any such object exists
 * each property throws InvalidOperationException, so the first three asserts must run before the
 * Save calls.
 */
using Microsoft.EnterpriseManagement.Configuration;
using Xunit;

namespace System.ServiceManager.Facade.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsCarryTheValuesOfTheSettingsObjectsSavedOnTheServer()
        {
            Assert.Throws<InvalidOperationException>(() => SCSMServer.IncidentSettings);
            Assert.Throws<InvalidOperationException>(() => SCSMServer.ActivitySettings);
            Assert.Throws<InvalidOperationException>(() => SCSMServer.ChangeManagementSettings);

            Save(SCSMServer.ServiceManagerIncidentManagementLibrary.GetClass("System.WorkItem.Incident.GeneralSetting"),
                "MaxAttachments", "10", "MaxAttachmentSize", "2048", "PrefixForId", "IR", "DataRetentionTimeUnit", "1", "DataRetentionTime", "90");
            Save(SCSMServer.ServiceManagerActivityManagementLibrary.GetClass("System.GlobalSetting.ActivitySettings"),
                "SystemWorkItemActivityManualActivityIdPrefix", "MA", "SystemWorkItemActivityReviewActivityIdPrefix", "RA");
            Save(SCSMServer.ServiceManagerChangeManagementLibrary.GetClass("System.GlobalSetting.ChangeSettings"),
                "SystemWorkItemChangeRequestIdPrefix", "CR", "MaxFileAttachmentsCount", "5", "MaxFileAttachmentSizeinKB", "512");

            var incident = SCSMServer.IncidentSettings;
            // The strings saved above come back typed: "10" becomes the int 10. Comparing boxed
            // objects means a long or a string in that place would fail.
            Assert.Equal(new object[] { 10, 2048, "IR", 1, 90 },
                new object[] { incident.MaxAttachments, incident.MaxAttachmentSize, incident.PrefixForIdentifier, incident.DataRetentionTimeUnit, incident.DataRetentionTime });
            Assert.Equal("MA", SCSMServer.ActivitySettings.ManualActivityIDPrefix);
            Assert.Equal("RA", SCSMServer.ActivitySettings.ReviewActivityIDPrefix);
            var change = SCSMServer.ChangeManagementSettings;
            Assert.Equal(new object[] { "CR", 5, 512 }, new object[] { change.ChangeRequestIDPrefix, change.MaxFileAttachmentsCount, change.MaxFileAttachmentSizeKB });
        }

        /// <summary>
        /// The values arrive as alternating names and values: ("A", "1", "B", "2") sets A to 1,
        /// then B to 2. An odd count would read past the end at i + 1 and throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static void Save(ManagementPackClass settingsClass, params string[] namesAndValues)
        {
            var settings = SCSMServer.GetCreatableEnterpriseManagementObject(settingsClass);
            settings[null, "DisplayName"].Value = settingsClass.Name;
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                settings[null, namesAndValues[i]].Value = namesAndValues[i + 1];
            }

            // Nothing reaches the server until Commit, so the settings properties only see the
            // values after this call.
            settings.Commit();
        }
    }
}
