/*
 * Builds every control type in the program's assembly that declares its own InitializeComponent,
 * passing made-up constructor arguments. It then reports each named child control that lies mostly
 * outside its parent's client area, together with every constructor that throws. The test class
 * constructor points MasterConfiguration at a fresh temporary root, makes Demo the current client
 * and creates its directories. Dispose removes that root again, so each test works on its own
 * folders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using Xunit;

namespace FIBUGUI.Tests
{
	/// <summary>Every form and user control of the program opens with its layout (.resx) in view.</summary>
	[Collection("Config")]
	public class FormsTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance of the class for each test, so each test gets its own
		/// random root.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "forms-" + Path.GetRandomFileName());

		public FormsTests()
		{
			// The root is set before the configuration is read, and the Demo folder exists before
			// Demo becomes current and its settings are deserialized.
			MasterConfiguration.Instance.FibuRootPath = root;
			MasterConfiguration.Instance.deserialize();
			Directory.CreateDirectory(Path.Combine(MasterConfiguration.Instance.FibuPath.APP_PATH, "Demo"));
			Util.CurrentClient = "Demo";
			FibuSyncConfiguration.Instance.deserialize();
			MasterConfiguration.Instance.FibuPath.createClientDirectories();
		}

		public void Dispose()
		{
			Util.CurrentClient = null;
			// The delete is recursive, so everything the constructed controls created under the
			// root goes with it.
			Directory.Delete(root, true);
		}

		/// <summary>
		/// Picks one constructor argument. A few parameters are matched by name first, getting the
		/// current culture's LCID or the UTF-8 code page. Then come fixed choices by type, the
		/// default for value types, a parameterless instance for other types, and null when none
		/// exists.
		/// </summary>
		private static object argumentFor(ParameterInfo parameter)
		{
			Type type = parameter.ParameterType;
			if (parameter.Name == "cultureInfo")
				return CultureInfo.CurrentCulture.LCID;
			if (parameter.Name == "encodingCodePage")
				return Encoding.UTF8.CodePage;
			if (type == typeof(string))
				return "";
			if (type == typeof(CollectionMessage))
				return Util.GetLog();
			if (type == typeof(FIBUExport.Configuration.Export.Swift.SwiftBookingRule))
			{
				// an overview shows the rule's detail rule
				FIBUExport.Configuration.Export.Swift.SwiftBookingRule rule = new FIBUExport.Configuration.Export.Swift.SwiftBookingRule();
				rule.addDetailRule(new FIBUExport.Configuration.Export.Swift.SwiftDetailRule(""));
				return rule;
			}
			if (type.IsValueType)
				return Activator.CreateInstance(type);
			// GetConstructor with no binding flags finds only public parameterless constructors,
			// so abstract types and types without one get null.
			ConstructorInfo ctor = type.IsAbstract ? null : type.GetConstructor(Type.EmptyTypes);
			return ctor == null ? null : ctor.Invoke(null);
		}

		/// <summary>Names the designed (named) controls of which less than half lies in their parent's client area.</summary>
		private static IEnumerable<string> outOfView(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				// For example, a 100×40 child with a visible part of 100×15 gives 2·1500 = 3000 <
				// 4000 and is reported. With 100×20 visible, 4000 is not below 4000 and it passes.
				// Children with an empty Name are skipped.
				Rectangle seen = Rectangle.Intersect(parent.ClientRectangle, child.Bounds);
				if (child.Name.Length > 0 && 2 * seen.Width * seen.Height < child.Width * child.Height)
					yield return child.Name + " in " + parent.Name;
				foreach (string name in outOfView(child))
					yield return name;
			}
		}

		[Fact]
		public void EveryFormAndUserControlConstructsWithItsLayoutInView()
		{
			List<string> failures = new List<string>();
			// DeclaredOnly takes only types that define InitializeComponent themselves, so
			// subclasses that merely inherit a layout are not built twice.
			IEnumerable<Type> types = typeof(FIBUGUI.CustomControls.AppButton).Assembly.GetTypes()
				.Where(t => !t.IsAbstract && typeof(Control).IsAssignableFrom(t)
					&& t.GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
			foreach (Type type in types)
			{
				// The constructor with the fewest parameters is chosen, whether public or not, and
				// argumentFor fills each of its parameters.
				ConstructorInfo ctor = type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.OrderBy(c => c.GetParameters().Length).First();
				try
				{
					using (Control control = (Control)ctor.Invoke(ctor.GetParameters().Select(p => argumentFor(p)).ToArray()))
					{
						failures.AddRange(outOfView(control).Select(name => type.Name + ": " + name));
					}
				}
				catch (TargetInvocationException e)
				{
					// A throwing constructor is recorded with its inner exception instead of
					// ending the loop, so one run lists every broken type.
					failures.Add(type.Name + ": " + e.InnerException);
				}
			}
			Assert.Empty(failures);
		}
	}
}
