/*
 * Loads one stored personal-detail record into bindable properties when the page model is built,
 * and writes the edited values back through an async save command. The editable properties raise
 * change notifications through the base class, so edits show up at once in bound views. The
 * caption properties are filled from localized resources and do not notify.
 */
using System;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Helpers;
using EpilespyHelpApplication.Properties;
using Xamarin.Forms;

namespace EpilespyHelpApplication.ViewModel
{
	public class MyDetailsPageViewModel: EpilepsyPageViewModelBase
	{
		private string _name;
		private string _age;
		private string _city;
		private string _country;
		private string _phonenumber;
		private string _email;

		public MyDetailsPageViewModel()
		{
			SavePersonalDetailsCommand = new AsyncRelayCommand(SavePersonalDetailsCommandHandler);

			// Runs before the captions are set. GetPersonalDetail must return a record here,
			// because its fields are read without a null check.
			Initialize();

			NameText = AppResources.Name;
			AgeText = AppResources.Age;
			CityText = AppResources.City;
			CountryText = AppResources.Country;
			PhText = AppResources.PhoneNumber;
			EmailText = AppResources.Email;
		}



		/// <summary>
		/// Builds a new entity from the current property values with Id fixed at 1, so every save
		/// targets the same key, and awaits the service call. Age and phone number stay strings as
		/// entered.
		/// </summary>
		private async System.Threading.Tasks.Task SavePersonalDetailsCommandHandler()
		{
			await LocalDatabaseService.SavePersonalDetails(new PersonalDetailEntity()
			{
				Id = 1,
				Name = Name,
				Age = Age,
				City = City,
				Country = Country,
				PhoneNumber = PhoneNumber,
				Email = Email
			});
		}

		#region Properties

		public string Name
		{
			get { return _name; }
			set
			{
				_name = value;
				OnPropertyChanged("Name");
			}
		}
	
		public string Age
		{
			get { return _age; }
			set
			{
				_age = value;
				OnPropertyChanged("Age");
			}
		}
	
		public string Email
		{
			get { return _email; }
			set
			{
				_email = value;
				OnPropertyChanged("Email");
			}
		}

		public string City
		{
			get { return _city; }
			set
			{
				_city = value;
				OnPropertyChanged("City");
			}
		}

		public string Country
		{
			get { return _country; }
			set
			{
				_country = value;
				OnPropertyChanged("Country");
			}
		}

		public string PhoneNumber
		{
			get { return _phonenumber; }
			set
			{
				_phonenumber = value;
				OnPropertyChanged("PhoneNumber");
			}
		}

		public AsyncRelayCommand SavePersonalDetailsCommand { get; private set; }

		#endregion	

		private void Initialize()
		{
			// Each assignment goes through a property setter, so loading the record also raises a
			// notification for each field.
			PersonalDetailEntity personalDetail = LocalDatabaseService.GetPersonalDetail();
			Name = personalDetail.Name;
			Age = personalDetail.Age;
			City = personalDetail.City;
			Country = personalDetail.Country;
			PhoneNumber = personalDetail.PhoneNumber;
		    Email = personalDetail.Email;

		}

		public String NameText { get; set; }
		public String AgeText { get; set; }
		public String CityText { get; set; }
		public String CountryText { get; set; }
		public String PhText { get; set; }
		public String EmailText { get; set; }


	}
}
