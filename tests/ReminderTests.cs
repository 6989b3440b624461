/*
 * Checks that the app turns saved medicines and appointments into alarms, notifications and
 * rescheduled alarms. AlarmFor finds the one pending alarm whose intent extras carry a reminder
 * type and a row id. A test then passes that alarm to Phone.AlarmManager.Deliver, or sends its
 * operation itself, and reads the notification lines collected in Phone.Shown. Each test first
 * launches the app through TheApp. Rows are saved through the app's screens or written straight
 * through MedicineDb and AppointmentDB.
 */
using System;
using System.Linq;
using Android.App;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;
using Xamarin.Forms;
using Xunit;

public class ReminderTests
{
    /// <summary>
    /// Both extras must match; GetIntExtra falls back to 0, so an alarm without an "alarmId" extra
    /// matches only id 0.
    /// </summary>
    private static bool IsAlarmFor(Alarm alarm, string reminderType, int id)
    {
        return alarm.Operation.Intent.GetStringExtra("reminderType") == reminderType && alarm.Operation.Intent.GetIntExtra("alarmId", 0) == id;
    }

    /// <summary>
    /// Single throws if no alarm or more than one alarm matches, so each lookup also asserts that a
    /// row has exactly one alarm of that type.
    /// </summary>
    internal static Alarm AlarmFor(string reminderType, int id)
    {
        return Phone.AlarmManager.Alarms.Single(a => IsAlarmFor(a, reminderType, id));
    }

    private static int Notifications(string title)
    {
        lock (Phone.Shown)
        {
            return Phone.Shown.Count(line => line.StartsWith("Notification ") && line.Contains(": " + title + " - "));
        }
    }

    private static MedicineDetailsEntity AddMedicine(string name, TimeSpan time)
    {
        TheApp.Launch();
        TheApp.Click(AppResources.MyMedication);
        RecordTests.AddMedicine(name, name + " with water", time);
        return TheApp.Items<MedicineDetailsEntity>()[0];
    }

    [Fact]
    public void MedicineReminderNotifiesAndIsSetAgainForTheNextDay()
    {
        // 23:59 is still ahead for almost the whole day, so the alarm is expected today at 1439
        // minutes past midnight.
        var medicine = AddMedicine("Carbamazepine", new TimeSpan(23, 59, 0));
        var alarm = AlarmFor("Medicine", medicine.Id);
        Assert.Equal(DateTime.Today.AddMinutes(23 * 60 + 59), alarm.TriggerTime);

        Phone.AlarmManager.Deliver(alarm);

        Assert.True(TheApp.WasShown("Notification " + medicine.Id + ": Carbamazepine - Carbamazepine with water"));
        // After delivery the alarm for the same id moves one day ahead, and Single confirms that
        // only one alarm remains for it.
        Assert.Equal(DateTime.Today.AddDays(1).AddMinutes(23 * 60 + 59), AlarmFor("Medicine", medicine.Id).TriggerTime);
        Assert.NotEqual(0, new MedicineDb().GetMedicines().Single(m => m.Id == medicine.Id).LastReminderFiredTicks);
    }

    [Fact]
    public void MedicineWhoseTimeHasPassedIsRemindedTomorrowAndAnEditedTimeSetsANewAlarm()
    {
        // 00:01 has passed unless the test runs in the first minute of the day, so the first alarm
        // is expected tomorrow.
        var medicine = AddMedicine("Phenytoin", new TimeSpan(0, 1, 0));
        var oldAlarm = AlarmFor("Medicine", medicine.Id);
        Assert.Equal(DateTime.Today.AddDays(1).AddMinutes(1), oldAlarm.TriggerTime);

        TheApp.Select(medicine);
        TheApp.Find<TimePicker>("StartTime").Time = new TimeSpan(23, 58, 0);
        TheApp.Click(AppResources.Save);

        // Saving the edited time leaves a single alarm for the row, now set today at 23:58.
        Assert.Equal(DateTime.Today.AddMinutes(23 * 60 + 58), AlarmFor("Medicine", medicine.Id).TriggerTime);
        // Firing the replaced alarm's operation directly must show no notification for this
        // medicine.
        oldAlarm.Operation.Send();
        Assert.Equal(0, Notifications("Phenytoin"));
    }

    [Fact]
    public void AppointmentReminderNotifiesOnceAndNotAfterItsTimeChanged()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.Appointment);
        // Both appointments are saved three days ahead at 16:00, so their alarms differ only by
        // row id.
        foreach (var name in new[] { "Dr Kumar", "Dr Latha" })
        {
            TheApp.Click("+");
            TheApp.Find<Entry>("entryDoctorName").Text = name;
            TheApp.Find<DatePicker>("datepicker").Date = DateTime.Today.AddDays(3);
            TheApp.Find<TimePicker>("AppointmentTime").Time = new TimeSpan(16, 0, 0);
            TheApp.Click(AppResources.Save);
        }
        // The list is taken as newest first, so index 1 is the first appointment saved and index 0
        // the second.
        var appointments = TheApp.Items<AppointmentEntity>();
        var kumar = AlarmFor("Appointment", appointments[1].Id);
        var latha = AlarmFor("Appointment", appointments[0].Id);

        Phone.AlarmManager.Deliver(kumar);
        kumar.Operation.Send();
        appointments[0].ReminderMinutes = 17 * 60;
        new AppointmentDB().UpdateAppointment(appointments[0]);
        Phone.AlarmManager.Deliver(latha);

        Assert.Equal(1, Notifications("Dr Kumar"));
        Assert.True(TheApp.WasShown("Notification " + appointments[1].Id + ": Dr Kumar - " + appointments[1].AppointmentDate + " 16:00"));
        Assert.Equal(0, Notifications("Dr Latha"));
    }

    [Fact]
    public void NewLaunchRebuildsTheRemindersOfSavedRows()
    {
        TheApp.Launch();
        // Adds rows until a medicine and an appointment have the same row id.
        var medicine = new MedicineDetailsEntity();
        var appointment = new AppointmentEntity();
        while (medicine.Id == 0 || medicine.Id != appointment.Id)
        {
            // Adds to whichever table has the lower or equal id. For example, with medicine 5 and
            // appointment 3, appointments are added until their id reaches 5 or more. Equal ids
            // check that the reminder type alone keeps the two alarms apart.
            if (medicine.Id <= appointment.Id)
            {
                // LastReminderFiredTicks is set to now, so the rebuilt alarm is expected tomorrow
                // at 23:57 rather than today.
                new MedicineDb().AddMedicine(medicine = new MedicineDetailsEntity { Name = "Lamotrigine", Notes = "Morning, with food",
                                                                                    ReminderMinutes = 23 * 60 + 57, LastReminderFiredTicks = DateTime.Now.Ticks });
            }
            else
            {
                new AppointmentDB().AddAppointment(appointment = new AppointmentEntity { Name = "Dr Iyer", ReminderMinutes = 16 * 60, ReminderTime = "16:00",
                                                                                         AppointmentDate = DateTime.Today.AddDays(2).ToString("dd-MMM-yyyy") });
            }
        }
        // Rows written directly through the data classes get no alarm until the app is launched
        // again.
        Assert.DoesNotContain(Phone.AlarmManager.Alarms, a => IsAlarmFor(a, "Medicine", medicine.Id));

        TheApp.Launch();

        Assert.Equal(DateTime.Today.AddDays(1).AddMinutes(23 * 60 + 57), AlarmFor("Medicine", medicine.Id).TriggerTime);
        Phone.AlarmManager.Deliver(AlarmFor("Medicine", medicine.Id));
        Phone.AlarmManager.Deliver(AlarmFor("Appointment", appointment.Id));
        Assert.True(TheApp.WasShown("Notification " + medicine.Id + ": Lamotrigine - Morning, with food"));
        Assert.True(TheApp.WasShown("Notification " + appointment.Id + ": Dr Iyer - " + appointment.AppointmentDate + " 16:00"));
    }

    [Fact]
    public void RemovingTheTaskSchedulesTheServiceToStartAgain()
    {
        TheApp.Launch();
        Phone.RemoveTask();
        // The restart alarm is found by its operation kind "service" instead of by reminder
        // extras.
        var restart = Phone.AlarmManager.Alarms.Single(a => a.Operation.Kind == "service");
        Assert.Equal(AlarmType.ElapsedRealtimeWakeup, restart.Type);
        Assert.InRange(restart.TriggerTime, DateTime.Now, DateTime.Now.AddSeconds(2));
        Phone.Shown.Clear();

        Phone.AlarmManager.Deliver(restart);

        Assert.Contains(Phone.Shown, line => line.EndsWith("EpilepsyService OnStartCommand received.."));
    }
}
