namespace Melnotro.Installation
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.Reflection;
	using System.Runtime.InteropServices;

	#region Disposable

	/// <summary>
	/// Представляет базовый абстрактный класс для поддержки распоряжения ресучтами основе специального паттерна.
	/// </summary>
	public abstract class Disposable: IDisposable
	{
		#region Overridable Implementation

		/// <summary>
		/// Деструктор.
		/// </summary>
		~Disposable()
		{
			// The flag is shared with Dispose(), so the finalizer does no work after an explicit
			// Dispose. The fields marked with UsingAttribute are not touched here, because they
			// may already have been finalized.
			if (!disposed)
			{
				disposed = true;
				Dispose(false);
			}
		}		

		/// <summary>
		/// Очищает поля, отмеченные атрибутом UsingAttribute.
		/// </summary>
		/// <param name="obj">Объект.</param>
		public static void DisposeFields(Object obj)
		{
			#region code

			// Fields are collected from the whole base chain, because GetFields with Instance
			// returns no private fields of base types. A field that a derived type redeclares
			// appears once for each declaring type.
			FieldInfo[] fields = GetAllFields(obj.GetType(), 
				BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).ToArray();
			foreach (FieldInfo field in fields)
			{
				if (Attribute.IsDefined(field, typeof(UsingAttribute)))
				{
					Object value = field.GetValue(obj);
					if (value != null)
					{
						// IDisposable is checked first. A COM object is released only if it does
						// not implement IDisposable, and values of other types are left alone.
						if (value is IDisposable)
						{
							#region With IDisposable interface
							
							(value as IDisposable).Dispose();
							
							#endregion
						}
						else if (value.GetType().IsCOMObject)
						{
							#region COM objects release

							// ReleaseComObject decrements the runtime callable wrapper's reference
							// count by one.
							Marshal.ReleaseComObject(value);
							
							#endregion
						}
					}
				}
			}
			
			#endregion
		}
		
		/// <summary>
		/// Получает все поля заданного объекта.
		/// </summary>
		/// <param name="type">Тип.</param>
		/// <param name="flags">Флаги.</param>
		/// <returns>
		/// Список всех полей.
		/// </returns>
		private static IEnumerable<FieldInfo> GetAllFields(Type type, BindingFlags flags)
		{
			#region code
			
			// Recursion ends past Object, whose BaseType is null.
			if (type == null) return Enumerable.Empty<FieldInfo>();
			
			// DeclaredOnly lists each field once, at its declaring type, so an inherited field is
			// not released again at every level below it.
			return type.
				GetFields(flags | BindingFlags.DeclaredOnly).
				Concat(GetAllFields(type.BaseType, flags));
			
			#endregion
		}

		/// <summary>
		/// Очистить ресурсы.
		/// </summary>
		/// <param name="disposing">Выполнить очистку специфичных для типа неуправляемых ресурсов.</param>
		protected virtual void Dispose(Boolean disposing)
		{}
		
		#endregion

		#region Public Members

		/// <summary>
		/// Освобождает все неуправляемые ресурсы.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				// The flag is set before any cleanup, so a re-entrant or repeated call returns at
				// once, even if field disposal throws.
				disposed = true;
				// Marked fields are released before the overridable Dispose(true), so an override
				// must not rely on them still being usable.
				DisposeFields(this);
				Dispose(true);
				// This is reached only if both cleanup steps complete; if one throws, the
				// finalizer still runs later, but it finds the flag set and does nothing.
				GC.SuppressFinalize(this);
			}
		}
		
		/// <summary>
		/// Помечает поля, ресурсы которых освобождаются при вызове Dispose.
		/// </summary>
		[AttributeUsage(AttributeTargets.Field)]
		public class UsingAttribute: Attribute
		{}
		
		#endregion
		
		#region Internal Members

		/// <summary>
		/// true после одного или множества вызовов Dispose.
		/// </summary>
		private Boolean disposed;

		#endregion
	}

	#endregion	
	
	#region Extensions

	/// <summary>
	/// Расширения строки.
	/// </summary>
	internal static class Extensions
	{
		#region Public Members

		/// <summary>
		/// Преобразует строку в указанный тип.
		/// </summary>
		/// <typeparam name="T">Тип.</typeparam>
		/// <param name="value">Значение.</param>
		/// <param name="provider">Провайдер.</param>
		/// <returns>Результат преобразования.</returns>
		public static T ToType<T>(this String value, IFormatProvider provider=null)
		{
			// The invariant culture is used when no provider is given, so numbers and booleans
			// parse the same way on any machine. Text that cannot be converted throws
			// FormatException or InvalidCastException.
			return (T) Convert.ChangeType(value, typeof(T), provider ?? CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Преобразует строку в указанный тип.
		/// </summary>
		/// <typeparam name="T">Тип.</typeparam>
		/// <param name="value">Значение.</param>
		/// <param name="defaultValue">Значение по умолчанию.</param>
		/// <param name="provider">Провайдер.</param>
		/// <returns>Результат преобразования.</returns>
		public static T ToType<T>(this String value, T defaultValue, IFormatProvider provider=null)
		{
			#region code
			
			// Only null, empty or whitespace-only text gives the default. Text that is present but
			// malformed still throws.
			if (String.IsNullOrWhiteSpace(value)) return defaultValue;
			return ToType<T>(value, provider);
			
			#endregion
		}
		
		/// <summary>
		/// Преобразует строку в указанный тип.
		/// </summary>
		/// <typeparam name="T">Тип.</typeparam>
		/// <param name="value">Значение.</param>
		/// <param name="defaultValue">Значение по умолчанию.</param>
		/// <returns>Результат преобразования.</returns>
		public static T ToEnum<T>(this String value, T defaultValue) where T: struct
		{
			#region code
			
			if (String.IsNullOrWhiteSpace(value)) return defaultValue;
			T result;
			// Parsing ignores case. Numeric text such as "5" also parses, even when 5 is not a
			// defined member.
			if (!Enum.TryParse<T>(value, true, out result)) return defaultValue;
			return result;
			
			#endregion
		}
		
		#endregion
	}
	#endregion
	
	#region InstallationConfiguration

	/// <summary>
	/// Конфигурация установки.
	/// </summary>
	[XmlRoot("installationConfiguration")]
	public sealed class InstallationConfiguration
	{
		#region Public Members

		/// <summary>
		/// Настройки.
		/// </summary>
		[XmlElement("settings")]
		public ConfigurationSettings Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		/// <summary>
		/// Возвращает или задаёт список выбранных пользователем функций.
		/// </summary>
		[XmlArray(ElementName = "features")]
		[XmlArrayItem(ElementName = "feature", Type = typeof(ProductFeature))]
		public List<ProductFeature> Features
		{
			get { return features; }
			set { features = value; }
		}
		
		/// <summary>
		/// Возвращает или задаёт список выбранных пользователем расширений.
		/// </summary>
		[XmlArray(ElementName = "extensions")]
		[XmlArrayItem(ElementName = "extension", Type = typeof(ProductExtension))]
		public List<ProductExtension> Extensions
		{
			get { return extensions; }
			set { extensions = value; }
		}
		
		/// <summary>
		/// Информация о лицензии.
		/// </summary>
		[XmlElement("license")]
		public LicenseInfo License
		{
			get { return license; }
			set { license = value; }
		}
		
		/// <summary>
		/// Описывает свойства выбранной пользователем функции.
		/// </summary>
		public sealed class ProductFeature
		{
			#region Attributes

			/// <summary>
			/// Имя.
			/// </summary>
			[XmlAttribute("name")]
			public String Name { get; set; }
			
			#endregion
		}
	
		/// <summary>
		/// Описывает свойства выбранного пользователем расширений.
		/// </summary>
		public sealed class ProductExtension
		{
			#region Attributes

			/// <summary>
			/// HRID.
			/// </summary>
			[XmlAttribute("hrid")]
			public String HRID { get; set; }
			
			/// <summary>
			/// Версия (GUID).
			/// </summary>
			[XmlAttribute("versionGuid")]
			public String VersionGuid { get; set; }
			
			#endregion
		}

		/// <summary>
		/// Настройки.
		/// </summary>
		public sealed class ConfigurationSettings
		{			
			#region Serializable	
			
			/// <summary>
			/// Путь к папке Program Files.
			/// </summary>
			[XmlElement("programsPath")]
			public String ProgramsPath { get; set; }
			
			/// <summary>
			/// Путь к папке с документами.
			/// </summary>
			[XmlElement("documentsPath")]
			public String DocumentsPath { get; set; }

			/// <summary>
			/// Имя пользователя при установке по DirectLink.
			/// </summary>
			[XmlElement("userName")]
			public String UserName { get; set; }

			/// <summary>
			/// Пароль пользователя при установке по DirectLink.
			/// </summary>
			[XmlElement("userPassword")]
			public String UserPassword { get; set; }

			/// <summary>
			/// Тип интерфейса пользователя.
			/// </summary>
			[XmlElement("uiType")]
			public TUIType UIType { get; set; }
			
			#endregion
						
			#region Overridable Module
			
			/// <summary>
			/// Режимы установки.
			/// </summary>
			public enum TInstallMode
			{
				Install,
				Modify,
				Update,
				Uninstall			
			}
			
			/// <summary>
			/// Тип интерфейса пользователя.
			/// </summary>
			public enum TUIType
			{
				/// <summary>
				/// Полный.
				/// </summary>
				Full,
				
				/// <summary>
				/// Простой.
				/// </summary>
				Simple,
				
				/// <summary>
				/// Отсутствует.
				/// </summary>
				None
			}
			
			#endregion
		}
		
		/// <summary>
		/// Информация о лицензии.
		/// </summary>
		public sealed class LicenseInfo
		{
			#region Serializable

			/// <summary>
			/// Сервер.
			/// </summary>
			[XmlElement("server")]
			public String Server { get; set; }
			
			/// <summary>
			/// Коды активаций.
			/// </summary>
			[XmlArray(ElementName="activationCodes")]
			[XmlArrayItem(ElementName="activationCode", Type=typeof(String))]
			public List<String> ActivationCodes
			{
				get { return activationCodes; }
				set { activationCodes = value; }
			}

			#endregion
			
			#region Internal Members
			
			/// <summary>
			/// Коды активаций.
			/// </summary>
			private List<String> activationCodes = new List<String>();
			
			#endregion		
		}

		#endregion

		#region Internal Members

		/// <summary>
		/// Настройки.
		/// </summary>
		private ConfigurationSettings settings = new ConfigurationSettings();
		
		/// <summary>
		/// Функции.
		/// </summary>
		private List<ProductFeature> features = new List<ProductFeature>();
		
		/// <summary>
		/// Расширения.
		/// </summary>
		private List<ProductExtension> extensions = new List<ProductExtension>();
		
		/// <summary>
		/// Информация о лицензии.
		/// </summary>
		private LicenseInfo license = new LicenseInfo();		
		
		/// <summary>
		/// Позволяет выполнить дополнительные настройки при сериализации/десериализации.
		/// </summary>
		internal sealed class OADateFormat: IFormatProvider
		{
			private NumberFormatInfo formatInfo = new NumberFormatInfo();
			
			public OADateFormat()
			{
				#region code

				// A fresh NumberFormatInfo with only the separator set gives culture-independent
				// text for OLE Automation day counts.
				formatInfo.NumberDecimalSeparator = ".";

				#endregion
			}
			
			/// <summary>
			/// Получает формат.
			/// </summary>
			/// <param name="formatType">Тип формата.</param>
			/// <returns>
			/// Возвращает обёрнутый объект.
			/// </returns>
			public object GetFormat(Type formatType)
			{
				// The same NumberFormatInfo is returned for every requested format type.
				return formatInfo;
			}
		}
		
		#endregion
	}
	
	#endregion

	#region InstallationSchema

	/// <summary>
	/// Описание установочной базы.
	/// </summary>
	[XmlRoot("installation")]
	public sealed class InstallationSchema
	{
		#region Public Members

		/// <summary>
		/// Настройки.
		/// </summary>
		[XmlElement("settings")]
		public InstallationSettings Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		/// <summary>
		/// Компоненты.
		/// </summary>
		[XmlArray(ElementName = "components")]
		[XmlArrayItem(ElementName = "component",  Type = typeof(InstallationComponent))]
		public InstallationComponent[] Components
		{
			get { return components; }
			set { components = value; }
		}

		/// <summary>
		/// Пакеты установки.
		/// </summary>
		[XmlArray(ElementName = "packages")]
		[XmlArrayItem(ElementName = "package", Type = typeof(InstallationPackage))]
		public InstallationPackage[] Packages
		{
			get { return packages; }
			set { packages = value; }
		}
		
		/// <summary>
		/// Функции.
		/// </summary>
		[XmlArray(ElementName = "features")]
		[XmlArrayItem(ElementName = "feature",  Type = typeof(InstallationFeature))]
		public InstallationFeature[] Features
		{
			get { return features; }
			set { features = value; }
		}

		/// <summary>
		/// Загружает из файла.
		/// </summary>
		/// <param name="fileName">Имя файла.</param>
		/// <returns>
		/// Содержимое файла.
		/// </returns>
		public static InstallationSchema LoadFromFile(String fileName)
		{
			#region code
			
			XmlSerializer serializer = new XmlSerializer(typeof(InstallationSchema));
			// The file is always read as UTF-8 regardless of its declared encoding. A missing file
			// throws, and a document with the wrong root element throws InvalidOperationException.
			using (var reader = new System.IO.StreamReader(fileName, System.Text.Encoding.UTF8))
				return serializer.Deserialize(reader) as InstallationSchema;
			
			#endregion
		}
		
		/// <summary>
		/// Сохраняет в файл.
		/// </summary>
		/// <param name="fileName">Имя файла.</param>
		public void SaveToFile(String fileName)
		{
			#region code

			XmlSerializer serializer = new XmlSerializer(typeof(InstallationSchema));
			// An existing file is overwritten, not appended to.
			using (var writer = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.UTF8))
				serializer.Serialize(writer, this);

			#endregion
		}

		#endregion

		#region Internal Members

		/// <summary>
		/// Параметры.
		/// </summary>
		private InstallationSettings settings = new InstallationSettings();

		/// <summary>
		/// Компоненты.
		/// </summary>
		private InstallationComponent[] components;

		/// <summary>
		/// Пакеты установки.
		/// </summary>
		private InstallationPackage[] packages;

		/// <summary>
		/// Функции.
		/// </summary>
		private InstallationFeature[] features;

		/// <summary>
		/// Описывает настройки установочной базы.
		/// </summary>
		public sealed class InstallationSettings: IXmlSerializable
		{
			#region IXmlSerializable
			
			public XmlSchema GetSchema()
			{
				return null;
			}

			public void ReadXml(XmlReader reader)
			{
				#region code
				
				// Описание параметров установки
				parameters.Clear();
				// The tag name is captured before MoveToContent, so it is the element this object
				// was created for; the loop ends only at its matching end tag.
				var initialTag = reader.Name;
				reader.MoveToContent();
				if (!reader.IsEmptyElement)
				{
					String paramName = "";
					Boolean finish = false;
					// The loop keeps only the most recent element name. A nested element other
					// than "platforms" is read as a parameter of its own, so these settings are
					// treated as one flat level of name/value pairs.
					while (reader.Read() && !finish)
					{
						switch (reader.NodeType)
						{
							case XmlNodeType.Element:
								// Any element resets the pending name, so a parameter element
								// whose first child is an element never picks up text from inside
								// that child.
								paramName = "";
								switch (reader.Name)
								{
									// The whole platforms subtree is passed to
									// InstallationPlatformsSerializer. An empty <platforms/>
									// element sets Platforms to null, the same as having no
									// platforms element at all.
									case "platforms":
										if (!reader.IsEmptyElement)
										{
											// ReadSubtree confines the nested serializer to this
											// element. When the subreader is disposed, the outer
											// reader is left on the platforms end tag, so the loop
											// continues with the next sibling.
											using (var subReader = reader.ReadSubtree())
											{
												var serializer = new XmlSerializer(typeof(InstallationPlatformsSerializer));
												platforms = ((InstallationPlatformsSerializer) 
													serializer.Deserialize(subReader)).Platforms;
											}
										}
										else
											platforms = null;
										break;
									default:
										// An empty element such as <helpLink/> is stored as an
										// empty string. This keeps it apart from a parameter that
										// is not stored at all, although the indexer returns ""
										// for both.
										if (reader.IsEmptyElement)
											parameters[reader.Name] = "";
										else
											paramName = reader.Name;
										break;
								}
								break;
							case XmlNodeType.Text:
								// Only the first text node is stored, and the pending name is then
								// cleared, so a value split by a comment or CDATA keeps only its
								// first piece.
								if (!String.IsNullOrWhiteSpace(paramName))
								{
									parameters[paramName] = reader.Value;
									paramName = "";
								}
								break;
							// An element written as <a></a> yields no text node, so its end tag
							// stores "" here, matching the <a/> case.
							case XmlNodeType.EndElement:
								if (reader.Name == initialTag)
									finish = true;
								else if (!String.IsNullOrWhiteSpace(paramName))
								{
									// If the same parameter element appears more than once, the
									// last value read overwrites the earlier ones.
									parameters[paramName] = "";
									paramName = "";
								}
								break;
						}
					}
				}
				
				#endregion
			}

			public void WriteXml(XmlWriter writer)
			{
				#region code
				
				// Parameters are written as child elements in dictionary enumeration order, and
				// platforms are always written after them. After a read, the platforms element is
				// therefore moved to the end.
				foreach (KeyValuePair<String, String> parameter in parameters)
					writer.WriteElementString(parameter.Key, parameter.Value);
				// Nothing is written when platforms is null or empty, so both cases read back as
				// null.
				new InstallationPlatformsSerializer {Platforms = platforms}.WriteXml(writer);
				
				#endregion
			}
			
			#endregion
			
			#region Public Members

			/// <summary>
			/// Возвращает или задаёт значение параметра.
			/// </summary>
			/// <param name="paramName">Имя параметра.</param>
			/// <returns>
			/// Значение параметра. В случае отсутствия - пустая строка.
			/// </returns>
			public String this[String paramName]
			{
				get { return parameters[paramName]; }
				set { parameters[paramName] = value; }
			}

			/// <summary>
			/// Параметры.
			/// </summary>
			public InstallationParameters Parameters
			{
				get { return parameters; }
			}

			/// <summary>
			/// Название продукта.
			/// </summary>
			public String ProductName
			{
				get 
				{
					#region code
					
					return parameters["productName"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["productName"] = value;

					#endregion
				}
			}

			/// <summary>
			/// Версия продукта.
			/// </summary>
			public String ProductVersion
			{
				get 
				{
					#region code
					
					return parameters["productVersion"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["productVersion"] = value;

					#endregion
				}
			}
			
			/// <summary>
			/// Номер сборки.
			/// </summary>
			public UInt32 ProductBuild
			{
				get 
				{
					#region code
					
					// A missing or blank value gives 0. Text that is present but not a number
					// throws, because ToType with a default only guards against blank input.
					return parameters["productBuild"].ToType<UInt32>(0);
					
					#endregion
				}
				set 
				{
					#region code

					parameters["productBuild"] = value.ToString(CultureInfo.InvariantCulture);

					#endregion
				}
			}
			
			/// <summary>
			/// Папка установки.
			/// </summary>
			public String ProductFolder
			{
				get 
				{
					#region code
					
					return parameters["productFolder"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["productFolder"] = value;

					#endregion
				}
			}
			
			/// <summary>
			/// Имя основного исполняемого файла.
			/// </summary>
			public String MainExeFileName
			{
				get 
				{
					#region code
					
					return parameters["mainExeFileName"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["mainExeFileName"] = value;

					#endregion
				}
			}
			
			/// <summary>
			/// ULR o продукте.
			/// </summary>
			public String UrlInfoAbout
			{
				get 
				{
					#region code
					
					return parameters["urlInfoAbout"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["urlInfoAbout"] = value;

					#endregion
				}
			}
			
			/// <summary>
			/// URL Support.
			/// </summary>
			public String HelpLink
			{
				get 
				{
					#region code
					
					return parameters["helpLink"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["helpLink"] = value;

					#endregion
				}
			}

			/// <summary>
			/// Дата выпуска.
			/// </summary>
			public DateTime ReleaseDate
			{
				get 
				{
					#region code
					
					// The date is kept as an OLE Automation day count with "." as the decimal
					// separator whatever the current culture, for example "40179.5" is 1 January
					// 2010 at noon. A missing value gives 0, which FromOADate turns into 30
					// December 1899.
					return DateTime.FromOADate(
						parameters["releaseDate"].ToType<Double>(0, new OADateFormat()));
					
					#endregion
				}
				set 
				{
					#region code

					parameters["releaseDate"] = value.ToOADate().ToString(new OADateFormat());

					#endregion
				}
			}
			
			/// <summary>
			/// Тип вычислителя.
			/// </summary>
			public FileLocatorType LocatorType
			{
				get 
				{
					#region code
					
					// Blank or unrecognized text falls back to AppRegistry without throwing. The
					// match ignores case.
					return parameters["locatorType"].ToEnum<FileLocatorType>(FileLocatorType.AppRegistry);
					
					#endregion
				}
				set 
				{
					#region code

					// Enum.ToString writes the member name, and ToEnum reads it back.
					parameters["locatorType"] = value.ToString();

					#endregion
				}
			}
			
			/// <summary>
			/// Параметры вычислителя.
			/// </summary>
			public String LocatorParams
			{
				get 
				{
					#region code
					
					return parameters["locatorParams"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["locatorParams"] = value;

					#endregion
				}
			}	
			
			/// <summary>
			/// Истинно, если продукт имеет окно User Preference.
			/// </summary>
			public Boolean HasPreferences
			{
				get 
				{
					#region code
					
					// Boolean.Parse accepts "True" or "False" in any case, and that is the form
					// Boolean.ToString writes. Text such as "1" or "yes" throws.
					return parameters["hasPreferences"].ToType<Boolean>(false);
					
					#endregion
				}
				set 
				{
					#region code

					parameters["hasPreferences"] = value.ToString(CultureInfo.InvariantCulture);

					#endregion
				}
			}

			/// <summary>
			/// Минимальная версия платформы.
			/// </summary>
			public String UpdateMinVersion
			{
				get 
				{
					#region code
					
					return parameters["updateMinVersion"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["updateMinVersion"] = value;

					#endregion
				}
			}
			
			/// <summary>
			/// Минимальная версия Microsoft Windows.
			/// </summary>
			public String WindowsMinVersion
			{
				get 
				{
					#region code
					
					return parameters["windowsMinVersion"];
					
					#endregion
				}
				set 
				{
					#region code

					parameters["windowsMinVersion"] = value;

					#endregion
				}
			}
			
			/// <summary>
			/// Платформы.
			/// </summary>
			public InstallationPlatform[] Platforms
			{
				get { return platforms; }
				set { platforms = value; }
			}
			
			#endregion
			
			#region Internal Members
			
			/// <summary>
			/// Параметры установки.
			/// </summary>
			private InstallationParameters parameters = new InstallationParameters();

			/// <summary>
			/// Список поддерживаемых платформ.
			/// </summary>
			private InstallationPlatform[] platforms;

			/// <summary>
			/// Описывает коллекцию параметров установки.
			/// </summary>
			public sealed class InstallationParameters: IEnumerable<KeyValuePair<String, String>>
			{
				#region IEnumerable interface
				
				/// <summary>
				/// The dictionary's own enumerator is returned, so changing parameters while
				/// enumerating throws.
				/// </summary>
				System.Collections.Generic.IEnumerator<KeyValuePair<string, string>> IEnumerable<KeyValuePair<string, string>>.GetEnumerator()
				{
					return parameters.GetEnumerator();
				}

				System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
				{
					return parameters.GetEnumerator();
				}
				
				#endregion

				#region Public Members				
				
				/// <summary>
				/// Очищает параметры.
				/// </summary>
				public void Clear()
				{
					#region code
					
					parameters.Clear();
					
					#endregion
				}

				/// <summary>
				/// Возвращает или задаёт значение параметра.
				/// </summary>
				/// <param name="paramName">Имя параметра.</param>
				/// <returns>
				/// Значение параметра. В случае отсутствия - пустая строка.
				/// </returns>
				public String this[String paramName]
				{
					get
					{
						#region code
						
						String result;
						// A missing key gives an empty string instead of KeyNotFoundException, so
						// every named property returns "" and never null for an absent parameter.
						if (!parameters.TryGetValue(paramName, out result)) return "";
						return result;

						#endregion
					}
					set 
					{
						#region code

						// Setting an existing name replaces its value. Keys are compared with
						// case, as with the default string comparer.
						parameters[paramName] = value;

						#endregion
					}
				}
				
				/// <summary>
				/// Имена параметров, описанных в установочной базе.
				/// </summary>
				public IEnumerable<String> Names
				{
					get 
					{
						#region code
						
						// This is a live view of the dictionary keys, not a copy.
						return parameters.Keys;
						
						#endregion
					}
				}
				
				#endregion

				#region Internal Members

				/// <summary>
				/// Параметры установки.
				/// </summary>
				private Dictionary<String, String> parameters = new Dictionary<String, String>();
				
				#endregion
			}			
		
			/// <summary>
			/// Описывает параметры платформы.
			/// </summary>
			public sealed class InstallationPlatform
			{
				#region Attributes

				/// <summary>
				/// Имя платформы.
				/// </summary>
				[XmlAttribute("name")]
				public String Name { get; set; }
				
				/// <summary>
				/// Версия платформы.
				/// </summary>
				[XmlAttribute("version")]
				public String Version { get; set; }
				
				#endregion
			}
			
			/// <summary>
			/// Сериализует список поддерживаемых платформ.
			/// </summary>
			[XmlRoot("platforms")]
			public sealed class InstallationPlatformsSerializer: IXmlSerializable
			{			
				#region Public Members
				
				/// <summary>
				/// Список поддерживаемых платформ.
				/// </summary>
				public InstallationPlatform[] Platforms { get; set; }
				
				#endregion
				
				#region IXmlSerializable
				
				public XmlSchema GetSchema()
				{
					return null;
				}
				
				public void ReadXml(XmlReader reader)
				{
					#region code
				
					// Only direct or nested "platform" elements are collected; other children are
					// skipped. Entries with a blank name are dropped, and a missing version
					// becomes "".
					if (!reader.IsEmptyElement && reader.ReadToDescendant("platform"))
					{
						List<InstallationPlatform> platforms = new List<InstallationPlatform>();
						do
						{
							String name = reader.GetAttribute("name");
							String version = reader.GetAttribute("version");
							if (!String.IsNullOrWhiteSpace(name))
								platforms.Add(new InstallationPlatform {Name = name, Version = version ?? ""});
						} while (reader.ReadToNextSibling("platform"));
						// If every platform element has a blank name, the result is an empty array
						// rather than null, and WriteXml then writes no platforms element.
						Platforms = platforms.ToArray();
					}
					else
						Platforms = null;
				
					#endregion
				}
				
				public void WriteXml(XmlWriter writer)
				{
					#region code
				
					// The platforms root is written here by hand, because this method is called
					// directly from InstallationSettings.WriteXml and not through an
					// XmlSerializer.
					if (Platforms != null && Platforms.Any())
					{
						writer.WriteStartElement("platforms");
						foreach (InstallationPlatform platform in Platforms)
						{
							writer.WriteStartElement("platform");
							writer.WriteAttributeString("name", platform.Name);
							writer.WriteAttributeString("version", platform.Version);
							writer.WriteEndElement();
						}
						writer.WriteEndElement();
					}
				
					#endregion
				}
				
				#endregion
			}
			
			#endregion
		}

		/// <summary>
		/// Описывает компонент установки.
		/// </summary>
		public sealed class InstallationComponent
		{
			#region Attributes

			/// <summary>
			/// Имя.
			/// </summary>
			[XmlAttribute("name")]
			public String Name { get; set; }

			/// <summary>
			/// Пакеты.
			/// </summary>
			[XmlArray(ElementName = "packages")]
			[XmlArrayItem(ElementName = "package", Type = typeof(ComponentPackage))]
			public ComponentPackage[] Packages
			{
				get { return packages; }
				set { packages = value; }
			}

			#endregion

			#region Internal Members

			/// <summary>
			/// Пакеты.
			/// </summary>
			private ComponentPackage[] packages;

			#endregion
		}

		/// <summary>
		/// Описывает пакет компоненты.
		/// </summary>
		public sealed class ComponentPackage
		{
			#region Attributes

			/// <summary>
			/// Имя.
			/// </summary>
			[XmlAttribute("name")]
			public String Name { get; set; }

			#endregion
		}

		/// <summary>
		/// Описывает пакет установки.
		/// </summary>
		public sealed class InstallationPackage
		{
			#region Attributes

			/// <summary>
			/// Имя.
			/// </summary>
			[XmlAttribute("name")]
			public String Name { get; set; }

			[XmlAttribute("filename")]
			public String FileName { get; set; }

			/// <summary>
			/// Тип базы.
			/// </summary>
			[XmlAttribute("base")]
			public FileBase Base { get; set; }

			[XmlAttribute("path")]
			public String Path { get; set; }

			[XmlAttribute("fileid")]
			public String FileId { get; set; }

			[XmlAttribute("uncompressedFilesSize")]
			public UInt32 UncompressedFilesSize { get; set; }

			[XmlAttribute("compressedFilesSize")]
			public UInt32 CompressedFilesSize { get; set; }

			[XmlAttribute("md5")]
			public String MD5 { get; set; }

			/// <summary>
			/// Файлы.
			/// </summary>
			[XmlElement("files")]
			public PackageFileBase[] FileBases
			{
				get { return fileBases; }
				set { fileBases = value; }
			}

			#endregion

			#region Internal Members

			/// <summary>
			/// Файлы.
			/// </summary>
			private PackageFileBase[] fileBases;

			#endregion
		}

		/// <summary>
		/// Описывает группу файлов пакета с общим типом базы.
		/// </summary>
		public sealed class PackageFileBase
		{
			#region Attributes

			/// <summary>
			/// Тип базы.
			/// </summary>
			[XmlAttribute("base")]
			public FileBase Base { get; set; }

			/// <summary>
			/// Файлы.
			/// </summary>
			[XmlElement("file")]
			public PackageFile[] Files
			{
				get { return files; }
				set { files = value; }
			}

			#endregion

			#region Internal Members

			/// <summary>
			/// Файлы.
			/// </summary>
			private PackageFile[] files;

			#endregion
		}

		/// <summary>
		/// Описывает файл пакета.
		/// </summary>
		public sealed class PackageFile
		{
			#region Attributes

			/// <summary>
			/// Тип базы.
			/// </summary>
			[XmlAttribute("base")]
			public FileBase Base { get; set; }

			/// <summary>
			/// Путь.
			/// </summary>
			[XmlAttribute("path")]
			public String Path { get; set; }

			/// <summary>
			/// Размер.
			/// </summary>
			[XmlAttribute("fileSize")]
			public UInt32 FileSize { get; set; }

			/// <summary>
			/// Время.
			/// </summary>
			[XmlIgnore]
			public DateTime FileTime
			{
				get { return fileTime; }
				set { fileTime = value; }
			}
			
			/// <summary>
			/// Время.
			/// </summary>
			[XmlAttribute("dateTime")]
			public String XmlFileTime
			{
				// The file time is written as an OLE Automation day count with "." as the decimal
				// separator, for example "40179.25" for 1 January 2010 at 06:00.
				get { return fileTime.ToOADate().ToString(new OADateFormat()); }
				// A missing attribute leaves the default DateTime. Present but malformed text
				// throws during deserialization.
				set { fileTime = DateTime.FromOADate(Double.Parse(value, new OADateFormat())); }
			}

			#endregion

			#region Internal Members

			/// <summary>
			/// Время.
			/// </summary>
			private DateTime fileTime;
			
			#endregion
		}

		/// <summary>
		/// Описывает возможность выбора как составной части установки служебной информации.
		/// </summary>
		public sealed class InstallationFeature
		{
			#region Attributes

			/// <summary>
			/// Имя.
			/// </summary>
			[XmlAttribute("name")]
			public String Name { get; set; }

			/// <summary>
			/// Описание.
			/// </summary>
			[XmlAttribute("description")]
			public String Description { get; set; }

			/// <summary>
			/// Истинно, если функция выбрана.
			/// </summary>
			[XmlAttribute("selected")]
			public Boolean Selected { get; set; }

			/// <summary>
			/// Истинно, если функция скрыта.
			/// </summary>
			[XmlAttribute("hidden")]
			public Boolean Hidden { get; set; }

			/// <summary>
			/// Истинно, если функция отмечена как обязательная.
			/// </summary>
			[XmlAttribute("required")]
			public Boolean Required { get; set; }

			/// <summary>
			/// Компоненты.
			/// </summary>
			[XmlArray(ElementName = "components")]
			[XmlArrayItem(ElementName = "component", Type = typeof(FeatureComponent))]
			public FeatureComponent[] Components
			{
				get { return components; }
				set { components = value; }
			}

			/// <summary>
			/// Расширения продукта.
			/// </summary>
			[XmlArray(ElementName = "extensions")]
			[XmlArrayItem(ElementName = "extension", Type = typeof(FeatureExtension))]
			public FeatureExtension[] Extensions
			{
				get { return extensions; }
				set { extensions = value; }
			}
			
			/// <summary>
			/// Функции.
			/// </summary>
			[XmlArray(ElementName = "features")]
			[XmlArrayItem(ElementName = "feature", Type = typeof(InstallationFeature))]
			public InstallationFeature[] Features
			{
				get { return features; }
				set { features = value; }
			}
			
			#endregion

			#region Internal Members

			/// <summary>
			/// Компоненты.
			/// </summary>
			private FeatureComponent[] components;

			/// <summary>
			/// Расширения продукта.
			/// </summary>
			private FeatureExtension[] extensions;
			
			/// <summary>
			/// Функции.
			/// </summary>
			private InstallationFeature[] features;
			
			#endregion
		}

		/// <summary>
		/// Описывает компонент функции.
		/// </summary>
		public sealed class FeatureComponent
		{
			#region Attributes

			/// <summary>
			/// Имя.
			/// </summary>
			[XmlAttribute("name")]
			public String Name { get; set; }

			#endregion
		}

		/// <summary>
		/// Описывает расширения продуктов.
		/// </summary>
		public sealed class FeatureExtension
		{
			#region Attributes

			/// <summary>
			/// HRID.
			/// </summary>
			[XmlAttribute("hrid")]
			public String HRID { get; set; }

			[XmlAttribute("compressedFilesSize")]
			public String CompressedFilesSize { get; set; }

			#endregion
		}

		/// <summary>
		/// Позволяет выполнить дополнительные настройки при сериализации/десериализации.
		/// </summary>
		internal sealed class OADateFormat: IFormatProvider
		{
			private NumberFormatInfo formatInfo = new NumberFormatInfo();
			
			public OADateFormat()
			{
				#region code

				// A fresh NumberFormatInfo with only the separator set gives culture-independent
				// text for OLE Automation day counts.
				formatInfo.NumberDecimalSeparator = ".";

				#endregion
			}
			
			/// <summary>
			/// Получает формат.
			/// </summary>
			/// <param name="formatType">Тип формата.</param>
			/// <returns>
			/// Возвращает обёрнутый объект.
			/// </returns>
			public Object GetFormat(Type formatType)
			{
				// The same NumberFormatInfo is returned for every requested format type.
				return formatInfo;
			}
		}

		#endregion
	}

	#endregion
}
