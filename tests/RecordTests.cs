/*
 * Walks the app's record screens (medicines, seizure diary, appointments, history, personal
 * details and contact) through add, list, view, edit and delete. Each test checks both the screen
 * it ends on and the stored entities read through TheApp.Items. Every test launches anew and
 * reaches its screen by clicking the menu text from AppResources. Several tests first save an
 * incomplete form and assert that the add page stays on screen before filling in the rest. Removed
 * items are checked by Id, so rows left in the database from other runs do not matter.
 */
using System;
using System.Linq;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.View.AppointmentTrack;
using EpilespyHelpApplication.View.MyHistory;
using EpilespyHelpApplication.View.MyMedication;
using EpilespyHelpApplication.View.SeizuresDiary;
using Xamarin.Forms;
using Xunit;

public class RecordTests
{
    /// <summary>
    /// Starts from the list page's "+" button. Size and frequency always take the same values;
    /// name, notes and start time vary, and the form is saved at the end.
    /// </summary>
    internal static void AddMedicine(string name, string notes, TimeSpan time)
    {
        TheApp.Click("+");
        TheApp.Find<Entry>("name").Text = name;
        TheApp.Find<Entry>("size").Text = "200 mg";
        TheApp.Find<Entry>("frequency").Text = "Twice a day";
        TheApp.Find<Entry>("notes").Text = notes;
        TheApp.Find<TimePicker>("StartTime").Time = time;
        TheApp.Click(AppResources.Save);
    }

    [Fact]
    public void MedicineIsAddedListedNewestFirstEditedAndDeleted()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.MyMedication);
        // Empty notes make Save keep the add page on screen, so the next lines fill in the notes
        // and save again.
        AddMedicine("Valproate", "", new TimeSpan(8, 30, 0));
        Assert.IsType<MyMedicationAddPage>(TheApp.Screen);

        TheApp.Find<Entry>("notes").Text = "After breakfast";
        TheApp.Click(AppResources.Save);
        AddMedicine("Levetiracetam", "After dinner", new TimeSpan(20, 0, 0));

        Assert.IsType<MyMedicationListPage>(TheApp.Screen);
        var medicines = TheApp.Items<MedicineDetailsEntity>();
        // Levetiracetam was added last and is listed first. Take(2) looks at only the two newest
        // rows, so any older rows are ignored.
        Assert.Equal(new[] { "Levetiracetam", "Valproate" }, medicines.Take(2).Select(m => m.Name));
        // The reminder is stored as an "HH:mm" string, so 8 h 30 min reads "08:30".
        Assert.Equal("08:30", medicines[1].ReminderTime);

        TheApp.Select(medicines[1]);
        Assert.Equal(new TimeSpan(8, 30, 0), TheApp.Find<TimePicker>("StartTime").Time);
        // On the edit page the name entry is called "NameEntry", not "name" as on the add page.
        TheApp.Find<Entry>("NameEntry").Text = "Valproate CR";
        TheApp.Find<TimePicker>("StartTime").Time = new TimeSpan(9, 15, 0);
        TheApp.Click(AppResources.Save);

        var edited = TheApp.Items<MedicineDetailsEntity>().Single(m => m.Id == medicines[1].Id);
        Assert.Equal("Valproate CR", edited.Name);
        // ReminderMinutes counts minutes since midnight: 9:15 gives 9 * 60 + 15 = 555.
        Assert.Equal(9 * 60 + 15, edited.ReminderMinutes);

        TheApp.Select(edited);
        TheApp.Click("Delete");

        Assert.IsType<MyMedicationListPage>(TheApp.Screen);
        Assert.DoesNotContain(TheApp.Items<MedicineDetailsEntity>(), m => m.Id == edited.Id);
    }

    [Fact]
    public void SeizureIsAddedListedViewedAndDeleted()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.SeizuresDairy);
        TheApp.Click("+");
        // Saving an empty diary entry keeps the add page on screen.
        TheApp.Click(AppResources.Save);
        Assert.IsType<SeizuresDiaryAddPage>(TheApp.Screen);

        TheApp.Find<DatePicker>("datepicker").Date = new DateTime(2026, 3, 4);
        TheApp.Find<TimePicker>("SeizureTime").Time = new TimeSpan(14, 5, 0);
        TheApp.Find<Editor>("editor").Text = "Shaking of the left arm for a minute";
        TheApp.Click(AppResources.Save);

        var seizure = TheApp.Items<SeizuresDetailEntity>()[0];
        // The date is stored as dd-MMM-yyyy, so 4 March 2026 reads "04-Mar-2026".
        Assert.Equal("04-Mar-2026", seizure.SeizureDate);
        TheApp.Select(seizure);
        Assert.Equal(AppResources.DairyView, TheApp.Screen.Title);
        // The view shows the date, the time as "14:05", and the description, in that order.
        Assert.Equal(new[] { "04-Mar-2026", "14:05", "Shaking of the left arm for a minute" }, TheApp.Texts);

        TheApp.Click("Delete");

        Assert.IsType<SeizuresDiaryListPage>(TheApp.Screen);
        Assert.DoesNotContain(TheApp.Items<SeizuresDetailEntity>(), s => s.Id == seizure.Id);
    }

    [Fact]
    public void AppointmentIsAddedWithItsReminderListedViewedAndDeleted()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.Appointment);
        TheApp.Click("+");
        TheApp.Find<Entry>("entryDoctorName").Text = "Dr Rao";
        TheApp.Click(AppResources.Save);
        Assert.IsType<AppointmentAddPage>(TheApp.Screen);

        var day = DateTime.Today.AddDays(10);
        TheApp.Find<DatePicker>("datepicker").Date = day;
        TheApp.Find<TimePicker>("AppointmentTime").Time = new TimeSpan(10, 30, 0);
        TheApp.Click(AppResources.Save);

        var appointment = TheApp.Items<AppointmentEntity>()[0];
        Assert.Equal("Dr Rao", appointment.Name);
        Assert.Equal("10:30", appointment.ReminderTime);
        var alarm = ReminderTests.AlarmFor("Appointment", appointment.Id);
        // The alarm fires at 7:30 on the appointment's day, not at the 10:30 appointment time:
        // midnight of that day plus 7 h 30 min.
        Assert.Equal(day.AddHours(7).AddMinutes(30), alarm.TriggerTime);

        TheApp.Select(appointment);
        // day.ToString uses the current culture, so this matches only while the app also formats
        // dates in that culture.
        Assert.Equal(new[] { "Dr Rao", day.ToString("dd-MMM-yyyy"), "10:30" }, TheApp.Texts);
        TheApp.Click("Delete");

        Assert.IsType<AppointmentListPage>(TheApp.Screen);
        Assert.DoesNotContain(TheApp.Items<AppointmentEntity>(), a => a.Id == appointment.Id);
    }

    [Fact]
    public void HistoryIsAddedListedViewedAndDeleted()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.MyHistory);
        TheApp.Click("+");
        TheApp.Click(AppResources.Save);
        Assert.IsType<MyHistoryAddPage>(TheApp.Screen);

        TheApp.Find<DatePicker>("datepicker").Date = new DateTime(2025, 11, 2);
        TheApp.Find<Editor>("detail").Text = "First seizure at school";
        TheApp.Click(AppResources.Save);

        var history = TheApp.Items<MyHistoryDetailEntity>()[0];
        Assert.Equal("First seizure at school", history.Detail);
        TheApp.Select(history);
        Assert.Equal(new[] { "02-Nov-2025", "First seizure at school" }, TheApp.Texts);
        TheApp.Click("Delete");

        Assert.IsType<MyHistoryListPage>(TheApp.Screen);
        Assert.DoesNotContain(TheApp.Items<MyHistoryDetailEntity>(), h => h.Id == history.Id);
    }

    [Fact]
    public void MyDetailsAreSavedAndShownAfterANewLaunch()
    {
        // The six values go into the screen's entries by position, so this order must match the
        // order of the entries on the page.
        var details = new[] { "Asha", "34", "9000000001", "asha@example.org", "Guntur", "India" };
        TheApp.Launch();
        TheApp.Click(AppResources.MyDetails);
        var entries = TheApp.Entries();
        for (var i = 0; i < details.Length; i++)
        {
            entries[i].Text = details[i];
        }
        TheApp.Click(AppResources.Save);

        TheApp.Launch();
        TheApp.Click(AppResources.MyDetails);

        Assert.Equal(details, TheApp.Entries().Select(e => e.Text));
    }

    [Fact]
    public void ContactUsSendsTheMessageAndOpensTheMailAddress()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.ContactUs);
        TheApp.Find<Editor>("message").Text = "Please call me back";
        // This first press happens before any recipient is typed. The Assert.Single below shows
        // that it sends no SMS with this body.
        TheApp.Click(AppResources.SendMessage);
        TheApp.Find<Entry>("messageTo").Text = "9000000002";
        TheApp.Click(AppResources.SendMessage);
        TheApp.Find<Entry>("emailTo").Text = "help@example.org";
        TheApp.Find<Entry>("subject").Text = "Appointment";
        TheApp.Click(AppResources.SendEmail);

        Assert.Single(Phone.Shown, line => line.StartsWith("SMS to") && line.EndsWith("Please call me back"));
        Assert.True(TheApp.WasShown("SMS to 9000000002: Please call me back"));
        // The mailto address carries the subject and body as query values, with each space in the
        // body written as %20.
        Assert.True(TheApp.WasShown("Opening mailto:help@example.org?subject=Appointment&body=Please%20call%20me%20back"));
    }
}
