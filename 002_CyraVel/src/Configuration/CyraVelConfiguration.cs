/*
 * Keeps the plug-in's settings in static memory for the process and moves them to and from one XML
 * file in the machine-wide application data folder. The static constructor fixes the file path and
 * loads the file once; after that the file is read again only by LoadConfiguration and written
 * only by SaveConfiguration (which SetPassword calls), so property setters change memory alone
 * until a save. Most scalar properties share one dictionary of invariant strings keyed by the
 * property's own name through Get and Set, while tenders and gift cards live in two linked lists.
 * Secret settings stay plain in memory, are encrypted only in the document being saved and are
 * decrypted as the file is read. The override password is kept only as a SHA-256 hash.
 */
namespace CyraVel.Configuration
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Linq;
	using System.Text;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;

	using CyraVel.Activities.Support.DTO.Configuration;
	using CyraVel.Activities.Support.Enums.Configuration;
	using CyraVel.Configuration.Logging;
	using CyraVel.Data.Enums;

	using LORDENIX.Payments.Configuration;

	/// <summary>
	/// The plug-in's settings, kept in the settings file CyraVel.xml beside the database settings:
	/// the values under Configuration/Settings (one element a setting, named after its property,
	/// the secret ones encrypted), the tenders under Configuration/Tenders (with the id of their row
	/// in the store database) and the gift cards under
	/// Configuration/GiftCards.
	/// </summary>
	public static class CyraVelConfiguration
	{
		#region Configuration File Manipulation

		/// <summary>
		/// The settings file, CyraVel.xml in the machine-wide application data folder.
		/// </summary>
		private static string configurationFilePath;

		/// <summary>
		/// The settings as their invariant text, by property name; a setting that is not here has
		/// its type's default.
		/// </summary>
		private static Dictionary<string, string> settingValues = new Dictionary<string, string>();

		/// <summary>
		/// The settings kept encrypted in the file.
		/// </summary>
		private static readonly string[] secretSettings =
		{
			"OverridePasswordHash", "HostPayMerchantToken", "FenrodexMerchantToken", "SmtpUser", "SmtpPassword",
			"EdgeLinkUsername", "EdgeLinkPassword", "XpressLinkWebID", "XpressLinkTerminalID", "XpressLinkAuthKey",
			"XpressLinkWebID2", "XpressLinkTerminalID2", "XpressLinkAuthKey2"
		};

		/// <summary>
		/// Reads the settings once per AppDomain, before the first member access.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static CyraVelConfiguration()
		{
			// The path has to be set before LoadConfiguration runs, since loading and saving both
			// read only this field; CommonApplicationData gives one file shared by every user of
			// the machine.
			configurationFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CyraVel.xml");
			// If the file is missing or unreadable, the field initializers' empty dictionary and
			// lists stay, so every setting reads as its type's default and no tender or gift card
			// is configured.
			LoadConfiguration();
		}

		/// <summary>
		/// Reads the settings, the tenders and the gift cards from the settings file; without a file
		/// what is loaded stays.
		/// </summary>
		/// <returns>Whether the file was read.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool LoadConfiguration()
		{
			// Without a file nothing in memory is touched, so values set before a first save
			// survive a reload.
			if (!File.Exists(configurationFilePath))
			{
				return false;
			}
			try
			{
				// Load throws on a file that is not well-formed XML; the catch below turns that
				// into false and leaves the previous state.
				XmlDocument configurationDoc = new XmlDocument();
				configurationDoc.Load(configurationFilePath);
				// One instance decrypts every secret setting read in this pass.
				RijndaelSimple crypto = new RijndaelSimple();

				// Results are gathered into new collections and swapped in together at the end. A
				// failure anywhere, such as bad XML, a decrypt error or text a converter rejects,
				// therefore leaves the earlier settings, tenders and gift cards in place as a
				// whole.
				Dictionary<string, string> values = new Dictionary<string, string>();
				// Every child element of Settings counts as a setting named after its element; if
				// a name occurs twice the later element wins, because the indexer overwrites.
				foreach (XmlNode node in configurationDoc.SelectNodes("Configuration/Settings/*"))
				{
					// Only names in secretSettings go through Decrypt, and the rest keep their raw
					// text. Nothing is converted to its type here, because Get converts on each
					// read.
					values[node.Name] = secretSettings.Contains(node.Name) ? crypto.Decrypt(node.InnerText) : node.InnerText;
				}

				LinkedList<Tender> tenderList = new LinkedList<Tender>();
				// Tenders are read in document order, and AddLast keeps that order, which
				// SaveConfiguration writes back unchanged.
				foreach (XmlNode node in configurationDoc.SelectNodes("Configuration/Tenders/Tender"))
				{
					// A missing child element gives the default: TenderId 0, Block false, null
					// strings and the enums' zero values. Text a converter rejects, such as "abc"
					// for TenderId, throws and fails the whole load.
					tenderList.AddLast(new Tender
					{
						TenderId = ReadValue<int>(node, "TenderId"),
						Name = ReadValue<string>(node, "Name"),
						Type = ReadValue<TenderType>(node, "Type"),
						Block = ReadValue<bool>(node, "Block"),
						CardGroup = ReadValue<string>(node, "CardGroup"),
						MerchantId = ReadValue<string>(node, "MerchantId"),
						PaymentType = ReadValue<PaymentType>(node, "PaymentType")
					});
				}

				LinkedList<GiftCard> giftCardList = new LinkedList<GiftCard>();
				// Same pattern as the tenders; only GiftCard elements directly under
				// Configuration/GiftCards are read.
				foreach (XmlNode node in configurationDoc.SelectNodes("Configuration/GiftCards/GiftCard"))
				{
					// Value is parsed with the invariant culture, so "12.50" reads as 12.50
					// whatever the machine's culture, and a missing Value gives 0.
					giftCardList.AddLast(new GiftCard
					{
						ItemId = ReadValue<int>(node, "ItemId"),
						Value = ReadValue<decimal>(node, "Value"),
						Type = ReadValue<GiftCardType>(node, "Type"),
						Description = ReadValue<string>(node, "Description"),
						ItemLookupCode = ReadValue<string>(node, "ItemLookupCode")
					});
				}

				// The swap happens only after every section has parsed, so all three collections
				// always come from the same file.
				settingValues = values;
				tenders = tenderList;
				giftCards = giftCardList;
				return true;
			}
			catch (Exception ex)
			{
				// The exception is logged under this method's name; callers see only the false
				// result.
				ex.Log("CyraVelConfiguration.LoadConfiguration");
				return false;
			}
		}

		/// <summary>
		/// Writes the settings, the tenders and the gift cards into the settings file, keeping what
		/// else the file holds (the database settings).
		/// </summary>
		/// <returns>Whether the file was written.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool SaveConfiguration()
		{
			try
			{
				// An existing file is loaded first, so elements outside the three sections rebuilt
				// here are kept as they were.
				XmlDocument configurationDoc = new XmlDocument();
				if (File.Exists(configurationFilePath))
				{
					configurationDoc.Load(configurationFilePath);
				}
				else
				{
					// A new file starts with an empty Configuration root.
					configurationDoc.AppendChild(configurationDoc.CreateElement("Configuration"));
				}
				// If an existing file's root element is not Configuration, this is null and the
				// next line throws, which ends in the catch and a false result.
				XmlNode root = configurationDoc.SelectSingleNode("Configuration");
				// The union selects every direct child named Settings, Tenders or GiftCards,
				// duplicates included. Copying them to a list first keeps the removals from
				// disturbing the node list being walked.
				foreach (XmlNode node in root.SelectNodes("Settings|Tenders|GiftCards").Cast<XmlNode>().ToList())
				{
					root.RemoveChild(node);
				}

				// The rebuilt sections are appended after any kept content, in the order Settings,
				// Tenders, GiftCards.
				XmlNode settingsNode = root.AppendChild(configurationDoc.CreateElement("Settings"));
				// The dictionary already holds invariant text, so AppendValue writes each string
				// as it is. The values are still plain at this point and are encrypted only
				// afterwards.
				foreach (KeyValuePair<string, string> setting in settingValues)
				{
					AppendValue(settingsNode, setting.Key, setting.Value);
				}

				XmlNode tendersNode = root.AppendChild(configurationDoc.CreateElement("Tenders"));
				// Tenders is read through the property, so a list assigned from outside is what
				// gets written; a null list throws in this loop and the save fails.
				foreach (Tender tender in Tenders)
				{
					XmlNode node = tendersNode.AppendChild(configurationDoc.CreateElement("Tender"));
					// Each field becomes its own child element. Null strings are skipped by
					// AppendValue and read back as null by ReadValue, so nulls survive a round
					// trip.
					AppendValue(node, "TenderId", tender.TenderId);
					AppendValue(node, "Name", tender.Name);
					// Enums are written through their type converter as the member name; a Type of
					// TenderType.Debit, for example, becomes "Debit".
					AppendValue(node, "Type", tender.Type);
					// A bool becomes "True" or "False", which BooleanConverter parses back on
					// load.
					AppendValue(node, "Block", tender.Block);
					AppendValue(node, "CardGroup", tender.CardGroup);
					AppendValue(node, "MerchantId", tender.MerchantId);
					AppendValue(node, "PaymentType", tender.PaymentType);
				}

				// Gift cards are written in list order, mirroring the tenders loop above.
				XmlNode giftCardsNode = root.AppendChild(configurationDoc.CreateElement("GiftCards"));
				foreach (GiftCard giftCard in GiftCards)
				{
					XmlNode node = giftCardsNode.AppendChild(configurationDoc.CreateElement("GiftCard"));
					AppendValue(node, "ItemId", giftCard.ItemId);
					// Value is written as invariant text, so 12.50m becomes "12.50" whatever the
					// machine's culture.
					AppendValue(node, "Value", giftCard.Value);
					AppendValue(node, "Type", giftCard.Type);
					AppendValue(node, "Description", giftCard.Description);
					AppendValue(node, "ItemLookupCode", giftCard.ItemLookupCode);
				}

				// Encryption runs on the finished document, after Settings is built and before
				// Save. settingValues keeps the plain text, so reads after a save still return
				// plain values.
				EncryptNodes(configurationDoc, new RijndaelSimple());
				// Save overwrites the whole file. An I/O failure is caught below and reported as
				// false, and saving never changes what is held in memory.
				configurationDoc.Save(configurationFilePath);
				return true;
			}
			catch (Exception ex)
			{
				ex.Log("CyraVelConfiguration.SaveConfiguration");
				return false;
			}
		}

		/// <summary>
		/// Gives a setting from its stored text, or its type's default when it is not set.
		/// </summary>
		private static T Get<T>([CallerMemberName] string name = null)
		{
			// [CallerMemberName] fills name with the calling property's name, so RetryCount's
			// getter looks up "RetryCount". A stored "3" is returned as 3, and with no entry the
			// result is 0.
			string text;
			return settingValues.TryGetValue(name, out text) ? FromText<T>(text) : default(T);
		}

		/// <summary>
		/// Keeps a setting as its invariant text; null clears it.
		/// </summary>
		private static void Set<T>(T value, [CallerMemberName] string name = null)
		{
			// Strings and boxed Nullable values without a value arrive here as null. Removing the
			// entry makes the next Get return the default and the next save leave the element out.
			if (value == null)
			{
				settingValues.Remove(name);
				return;
			}
			// value.GetType() is the runtime type, and a boxed Nullable with a value has its
			// underlying type, so LargeSnFMinimum set to 25.00m is stored by the decimal converter
			// as "25.00". Value types such as bool are never null, so setting false stores "False"
			// rather than clearing the entry.
			settingValues[name] = TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
		}

		private static T FromText<T>(string text)
		{
			// The converter of T, not of the stored text, does the parsing. For Nullable types
			// that is the nullable converter, so LargeSnFAction and LargeSnFMinimum read back
			// their underlying values; text the converter cannot parse throws to the caller.
			return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
		}

		/// <summary>
		/// Gives the value of the named child element, or the type's default without one.
		/// </summary>
		private static T ReadValue<T>(XmlNode node, string name)
		{
			// The name is an XPath relative to node, so only direct children match, and the first
			// of several same-named children is used.
			XmlNode valueNode = node.SelectSingleNode(name);
			// An absent element gives the default, so a Tender without Block reads false;
			// otherwise the element's text goes through FromText.
			return valueNode == null ? default(T) : FromText<T>(valueNode.InnerText);
		}

		/// <summary>
		/// Appends a child element holding the value as invariant text; a null value is left out.
		/// </summary>
		private static XmlNode AppendValue(XmlNode node, string name, object value)
		{
			// Skipping nulls lets ReadValue's default restore them on the way back, since absence
			// and null mean the same.
			if (value == null)
			{
				return null;
			}
			XmlElement element = node.OwnerDocument.CreateElement(name);
			// The converter comes from the value's runtime type, so a boxed enum, bool or decimal
			// gets its own invariant form.
			element.InnerText = TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
			return node.AppendChild(element);
		}

		#endregion

		/// <summary>
		/// Whether the password matches the stored override password hash.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool CheckOverridePassword(string password)
		{
			// With no stored hash the check fails for any input, null included, so no password
			// passes while none is set. A null input is hashed as an empty string instead of
			// reaching Encoding.UTF8.GetBytes as null, and the result is compared with the stored
			// base-64 string.
			return PasswordIsValid() && HashPassword(password ?? string.Empty) == GetPasswordHash();
		}

		/// <summary>
		/// Whether an override password is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool PasswordIsValid()
		{
			// An empty and a missing hash count alike; Get returns null for a missing entry.
			return !string.IsNullOrEmpty(GetPasswordHash());
		}

		/// <summary>
		/// Sets the override password and saves the settings.
		/// </summary>
		/// <returns>Whether the settings were saved.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool SetPassword(string password)
		{
			// A null password removes the hash, so PasswordIsValid turns false. The change is made
			// in memory even when the save below fails.
			SetOverridePasswordHash(password);
			return SaveConfiguration();
		}

		/// <summary>
		/// nameof is needed because [CallerMemberName] in Get would otherwise supply
		/// "GetPasswordHash", a key that is never stored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string GetPasswordHash()
		{
			return Get<string>(nameof(OverridePasswordHash));
		}

		/// <summary>
		/// Keeps the hash of the password, not the password, as OverridePasswordHash.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SetOverridePasswordHash(string password)
		{
			// Null clears the setting, and any other string is hashed first, so what the
			// dictionary and the file receive through this path is only the hash.
			Set(password == null ? null : HashPassword(password), nameof(OverridePasswordHash));
		}

		/// <summary>
		/// The SHA-256 hash of the password's UTF-8 bytes, in base 64.
		/// </summary>
		private static string HashPassword(string password)
		{
			// SHA256.Create gives the platform's implementation, which is disposed after the
			// single hash.
			using (SHA256 sha = SHA256.Create())
			{
				// The 32-byte digest becomes a 44-character base-64 string. Equal passwords always
				// give equal strings, which is what CheckOverridePassword compares.
				return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
			}
		}

		/// <summary>
		/// Encrypts the secret settings' values in the document about to be saved.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void EncryptNodes(XmlDocument configurationDoc, RijndaelSimple crypto)
		{
			// Only names listed in secretSettings are encrypted, so a secret property must be
			// listed there under its exact property name.
			foreach (string name in secretSettings)
			{
				// Each key appears at most once under Settings, because dictionary keys are
				// unique, so one lookup per name is enough; an unset secret has no node and is
				// skipped.
				XmlNode node = configurationDoc.SelectSingleNode("Configuration/Settings/" + name);
				if (node != null)
				{
					// The text replaced here is the plain value that was written from
					// settingValues just before.
					node.InnerText = crypto.Encrypt(node.InnerText);
				}
			}
		}

		/// <summary>
		/// For the same reason as GetPasswordHash, nameof supplies the property's key, which
		/// [CallerMemberName] would get wrong from inside this helper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SetHostPayMerchantToken(string token)
		{
			Set(token, nameof(HostPayMerchantToken));
		}

		#region Properties

		/// <summary>
		/// LoadConfiguration and the Tenders setter replace this list as a whole; the initializer
		/// keeps it non-null until then.
		/// </summary>
		private static LinkedList<Tender> tenders = new LinkedList<Tender>();

		/// <summary>
		/// The configured tenders.
		/// </summary>
		public static LinkedList<Tender> Tenders
		{
			// The getter returns the live list, so callers' additions and removals change what
			// SaveConfiguration writes.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tenders;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// The value is stored without a check; a null list makes SaveConfiguration fail
				// and the three filter properties throw.
				tenders = value;
			}
		}

		/// <summary>
		/// The configured card tenders: credit/debit, credit only and debit.
		/// </summary>
		public static IEnumerable<Tender> CreditTenders
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Where is deferred over the list object taken at this call. Tenders added to that
				// list later still appear when it is enumerated, but a list assigned afterwards
				// through the setter does not.
				return Tenders.Where(tender => tender.Type == TenderType.Credit || tender.Type == TenderType.CreditOnly || tender.Type == TenderType.Debit);
			}
		}

		public static IEnumerable<Tender> StoreAccountTenders
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The same deferred filter, keeping only tenders whose Type is StoreAccount.
				return Tenders.Where(tender => tender.Type == TenderType.StoreAccount);
			}
		}

		public static IEnumerable<Tender> GiftTenders
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The same deferred filter, keeping only tenders whose Type is GiftCard.
				return Tenders.Where(tender => tender.Type == TenderType.GiftCard);
			}
		}
		
		/// <summary>
		/// LoadConfiguration and the GiftCards setter replace this list as a whole.
		/// </summary>
		private static LinkedList<GiftCard> giftCards = new LinkedList<GiftCard>();

		/// <summary>
		/// The configured gift card items.
		/// </summary>
		public static LinkedList<GiftCard> GiftCards
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The getter returns the live list, so changes made through it are written by the
				// next SaveConfiguration.
				return giftCards;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				giftCards = value;
			}
		}

		/// <summary>
		/// Stored under the key "PaymentProcessor" and read as null until set.
		/// </summary>
		public static string PaymentProcessor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}
		
		/// <summary>
		/// Bool settings like this one read false until set; once set, even to false, they are kept
		/// as "True" or "False" and written to the file.
		/// </summary>
		public static bool DependentOnly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Setting null removes the entry, so the next save leaves the element out.
		/// </summary>
		public static string SignatureFolder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// The value is kept as text and parsed by BooleanConverter on every read; nothing is
		/// cached in typed form.
		/// </summary>
		public static bool GiftCardsEnabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool GiftCardReloadActionEnabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool BlockOtherTenders
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// The hash of the override password; a password assigned here is kept as its hash.
		/// </summary>
		public static string OverridePasswordHash
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetPasswordHash();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetOverridePasswordHash(value);
			}
		}

		/// <summary>
		/// This key is in secretSettings, so it is encrypted in the file and decrypted on load. Its
		/// setter goes through SetHostPayMerchantToken, which stores it under this property's name.
		/// </summary>
		public static string HostPayMerchantToken
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetHostPayMerchantToken(value);
			}
		}
		
		/// <summary>
		/// The key is the property name exactly as spelled, so renaming the property would leave
		/// the value already saved in the file unread.
		/// </summary>
		public static bool ReedemGiftPurchaseEnabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}
		
		/// <summary>
		/// An int setting that reads 0 until set; stored text that is not an integer makes this
		/// getter throw.
		/// </summary>
		public static int CashOutGiftItemId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool UseSimpleResponses
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}
		
		public static bool PromptOnscreenManualEntry
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Unset, this is Ask.
		/// </summary>
		public static StoreAndForwardBehavior StoreAndForwardAction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A stored member name is parsed back by the enum converter, and with no entry Get
				// returns the enum's zero value.
				return Get<StoreAndForwardBehavior>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Null means no separate action is set for large store-and-forward amounts.
		/// </summary>
		public static StoreAndForwardBehavior? LargeSnFAction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Reading goes through the nullable converter, so an absent entry gives null
				// rather than the enum's zero value.
				return Get<StoreAndForwardBehavior?>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Assigning null removes the entry; any other value is stored as its member name.
				Set(value);
			}
		}

		/// <summary>
		/// Null means no threshold, so no amount counts as large.
		/// </summary>
		public static Nullable<decimal> LargeSnFMinimum
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// An absent entry gives null here, while SignatureCaptureMinimum, a plain decimal,
				// reads 0.
				return Get<Nullable<decimal>>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool EnableSnFBinValidation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Kept as plain text, since this key is not in secretSettings.
		/// </summary>
		public static string InvalidSnFBin
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string OfflineDatabasePath
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool EmailNotifications
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool AutoProcessStoreAndForward
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Reads 0 until set; the stored integer is returned as it is, with no range check here.
		/// </summary>
		public static int RetryCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Reads 0 until set; like every int setting it is stored as invariant digits.
		/// </summary>
		public static int RequestTimeoutMilliseconds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string SmtpServer
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool SmtpEnableSSL
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// This key is in secretSettings, so it is encrypted only in the file and stays plain in
		/// memory.
		/// </summary>
		public static string SmtpUser
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// A secret setting like SmtpUser: it is decrypted on load, so this getter returns the
		/// plain value.
		/// </summary>
		public static string SmtpPassword
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string EmailTo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string EmailFrom
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// The store's location, as the store-and-forward emails name it.
		/// </summary>
		public static string LocationCode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// This register's number: the emails name it, and it is reported to the CyraVel service.
		/// </summary>
		public static string StationNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool ManagedPayerDataEnabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool AutomaticallySaveManagedPayerData
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// This key is in secretSettings, so it is saved encrypted and decrypted on load.
		/// </summary>
		public static string FenrodexMerchantToken
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}
		
		public static bool EncryptTransactionPayerData
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}
		
		public static bool RestrictSignatureCapture
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool IsMobileDevice
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// This and the following Variable settings are separate int keys, each reading 0 until
		/// set.
		/// </summary>
		public static int StoreAndForwardVariable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static int CreditCardVariable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static int SignatureVariable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static int BitMapVariable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static int OrderVariable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static int PopupDisplayTime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<int>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// A decimal kept as invariant text, so 10.5m is stored as "10.5"; it reads 0 until set.
		/// </summary>
		public static decimal SignatureCaptureMinimum
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<decimal>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool EnableDebitReturn
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool TipsEnabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string TipLine
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string TipCode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool PrintSplitReceipts
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool PrintDuplicateReceipt
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string OposPrinterName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// This key is in secretSettings, so it is encrypted in the file.
		/// </summary>
		public static string EdgeLinkUsername
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// A secret setting, held in memory as plain text and encrypted only when saved.
		/// </summary>
		public static string EdgeLinkPassword
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// This and the two XpressLink settings that follow are all in secretSettings and encrypted
		/// in the file.
		/// </summary>
		public static string XpressLinkWebID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string XpressLinkTerminalID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string XpressLinkAuthKey
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Not in secretSettings, so this is written to the file as plain text.
		/// </summary>
		public static string ConnectionURL
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// The second merchant's credentials, used with EnableDualMerchant.
		/// </summary>
		public static string XpressLinkWebID2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// A secret setting, encrypted in the file like XpressLinkWebID2.
		/// </summary>
		public static string XpressLinkTerminalID2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// A secret setting, encrypted in the file like XpressLinkWebID2.
		/// </summary>
		public static string XpressLinkAuthKey2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Stored as the enum member's name; with no entry it reads as the enum's zero value.
		/// </summary>
		public static PhysicalDeviceType PhysicalDeviceType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<PhysicalDeviceType>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string PhysicalDeviceSerialPortName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool ShowScannedItem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// A bool stored on its own; setting it changes none of the second merchant's credential
		/// settings in this class.
		/// </summary>
		public static bool EnableDualMerchant
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string MerchantProfileName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static string MerchantTenderName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool DisableStoreAndForward
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool CaptureSignatureSnF
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool CaptureSignatureWorkOrder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool CaptureSignatureLayaway
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		public static bool EnableOnScreenSignatureCatpure
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Reads false until set; setting it only changes the stored text until the next save.
		/// </summary>
		public static bool ApplicationLoggingEnabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Get<bool>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// The EdgeLink PC program the card payments are run through; without one, EdgeLink PC is
		/// looked for in its default install folder.
		/// </summary>
		public static string EdgeLinkPcPath
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Reads null until set, and setting null clears it.
				return Get<string>();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				Set(value);
			}
		}

		#endregion
	}
}
