/*
 * Checks how the misc controls take part in application styling: which controls the role factory
 * gives roles to, how resolved values are cached per control until a property changes, how a style
 * role fills in what the control leaves at default, what the static style tables return, and how
 * the header role is picked by header side. Most tests build their controls inside Ui.Run, so they
 * run on the one STA thread with the test licence switch on. Any exception thrown there comes back
 * to xUnit wrapped in a TargetInvocationException. Three private subclasses let tests swap in a
 * styled role, no role at all, or a control that only implements IUltraControlElement.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Printing;
using Xunit;

namespace Infragistics.Win.Misc.Tests
{
	public class StylingTests
	{
		/// <summary>A role as a loaded style would give: an Office2003 view style and a CaptionAlignment setting.</summary>
		private class StyledRole : ComponentRole
		{
			public StyledRole(object component) : base(component)
			{
			}

			/// <summary>
			/// A view style other than the default, so GetGroupBoxViewStyle and ViewStyleResolved
			/// take the style's value while the control's own ViewStyle stays at default.
			/// </summary>
			public override ViewStyle ViewStyle
			{
				get { return (ViewStyle)4; }
			}

			public override bool HasProperty(string name)
			{
				// Only CaptionAlignment is reported as set, so other properties such as
				// BorderStyle fall back to rules driven by the view style; GetProperty below
				// returns Far whatever name is passed.
				return name == "CaptionAlignment";
			}

			public override object GetProperty(string name)
			{
				return GroupBoxCaptionAlignment.Far;
			}
		}

		private class StyledGroupBox : UltraGroupBox
		{
			/// <summary>
			/// Hands the group box the StyledRole, so the resolved properties read in the tests see
			/// the style's values.
			/// </summary>
			protected override ComponentRole CreateComponentRole()
			{
				return new StyledRole(this);
			}
		}

		private class RolelessGroupBox : UltraGroupBox
		{
			protected override ComponentRole CreateComponentRole()
			{
				// Returning null leaves the group box without a component role; the caching test
				// shows resolution still works but nothing is stored in the cache.
				return null;
			}
		}

		/// <summary>
		/// Implements the interface with no members of its own, so the factory sees a control
		/// element that is none of the misc controls.
		/// </summary>
		private class PlainElementControl : Control, IUltraControlElement
		{
		}

		[Fact]
		public void FactoryRoleOfAGroupBoxResolvesTheGroupBoxAppearance()
		{
			Ui.Run(delegate
			{
				UltraGroupBox groupBox = new UltraGroupBox();

				groupBox.Appearance.BackColor = Color.Red;

				// The factory's main role must resolve the same appearance as the control itself,
				// including the Red back colour set just above.
				UIRole role = new MiscControlRoleFactory().CreateMainUIRole(groupBox);

				AppearanceData fromRole = new AppearanceData();
				AppearancePropFlags roleRequest = AppearancePropFlags.AllRender;
				// The request flags are passed by ref and compared after the call with those left
				// by the control's own resolution, so both paths must leave the same flags as well
				// as the same data.
				role.ResolveAppearance(ref fromRole, ref roleRequest, RoleState.Normal);

				AppearanceData fromControl = new AppearanceData();
				AppearancePropFlags controlRequest = AppearancePropFlags.AllRender;
				groupBox.ResolveAppearance(ref fromControl, ref controlRequest);

				// A null role fails here with a NullReferenceException, and a role of another type
				// fails with an InvalidCastException.
				Assert.Equal(ComponentType.UltraGroupBox, ((MiscControlRole)role).ComponentType);
				Assert.Equal(Color.Red, fromRole.BackColor);
				Assert.Equal(fromControl, fromRole);
				Assert.Equal(controlRequest, roleRequest);

				groupBox.Dispose();
			});
		}

		[Fact]
		public void FactoryGivesARoleOfItsOwnTypeToEachMiscControlAndNoneToOthers()
		{
			Ui.Run(delegate
			{
				MiscControlRoleFactory factory = new MiscControlRoleFactory();
				UltraPanel panel = new UltraPanel();
				UltraExpandableGroupBox expandable = new UltraExpandableGroupBox();

				panel.Appearance.ForeColor = Color.Blue;

				MiscControlRole panelRole = (MiscControlRole)factory.CreateMainUIRole(panel);
				Assert.Equal(ComponentType.UltraPanel, panelRole.ComponentType);
				Assert.Equal(ComponentType.UltraExpandableGroupBox, ((MiscControlRole)factory.CreateMainUIRole(expandable)).ComponentType);

				AppearanceData fromRole = new AppearanceData();
				AppearancePropFlags roleRequest = AppearancePropFlags.AllRender;
				panelRole.ResolveAppearance(ref fromRole, ref roleRequest, RoleState.Normal);

				AppearanceData fromControl = new AppearanceData();
				AppearancePropFlags controlRequest = AppearancePropFlags.AllRender;
				panel.ResolveAppearance(ref fromControl, ref controlRequest);

				Assert.Equal(Color.Blue, fromRole.ForeColor);
				Assert.Equal(fromControl, fromRole);

				// A print preview control and a bare IUltraControlElement both get no main role
				// from this factory.
				Assert.Null(factory.CreateMainUIRole(new UltraPrintPreviewControl()));
				Assert.Null(factory.CreateMainUIRole(new PlainElementControl()));

				// the panel keeps the plain component role: no main role for it
				Assert.Null(StyleUtils.GetMainRole(panel));

				// the expandable group box's own role maps to its main role
				Assert.Equal(StyleUtils.Role.UltraExpandableGroupBox, StyleUtils.GetMainRole(((MiscControlRole)expandable.ComponentRole).ControlType));

				panel.Dispose();
				expandable.Dispose();
			});
		}

		[Fact]
		public void FactoryGivesNoRoleToAFormattedLinkLabelWhoseOwnRoleMapsToItsMainRole()
		{
			Ui.Run(delegate
			{
				UltraFormattedLinkLabel label = new UltraFormattedLinkLabel();

				Assert.Null(new MiscControlRoleFactory().CreateMainUIRole(label));
				Assert.Equal(StyleUtils.Role.UltraFormattedLinkLabel, StyleUtils.GetMainRole(((MiscControlRole)label.ComponentRole).ControlType));

				label.Dispose();
			});
		}

		[Fact]
		public void ResolvedValuesAreCachedUntilAListedPropertyChanges()
		{
			Ui.Run(delegate
			{
				UltraGroupBox groupBox = new UltraGroupBox();
				object cached;

				// Before any resolved read the cache holds no view style, so the lookup reports
				// false.
				Assert.False(StyleUtils.GetCachedPropertyVal(groupBox, StyleUtils.CachedProperty.GroupBoxViewStyle, out cached));
				// Reading ViewStyleResolved fills the cache; with the default XP view style the
				// header resolves to TopOnBorder and the border to Rounded.
				Assert.Equal(GroupBoxViewStyle.XP, groupBox.ViewStyleResolved);
				Assert.Equal(GroupBoxHeaderPosition.TopOnBorder, groupBox.HeaderPositionResolved);
				Assert.Equal(GroupBoxBorderStyle.Rounded, groupBox.BorderStyleResolved);

				// the second read comes from the cache
				Assert.True(StyleUtils.GetCachedPropertyVal(groupBox, StyleUtils.CachedProperty.GroupBoxViewStyle, out cached));
				Assert.Equal(GroupBoxViewStyle.XP, cached);

				// Setting ViewStyle clears the cached value, and the border style resolved next
				// follows the new view style: Office2000 gives Rectangular3D.
				groupBox.ViewStyle = GroupBoxViewStyle.Office2000;
				Assert.False(StyleUtils.GetCachedPropertyVal(groupBox, StyleUtils.CachedProperty.GroupBoxViewStyle, out cached));
				Assert.Equal(GroupBoxBorderStyle.Rectangular3D, groupBox.BorderStyleResolved);

				groupBox.HeaderPosition = GroupBoxHeaderPosition.LeftInsideBorder;
				Assert.Equal(GroupBoxHeaderPosition.LeftInsideBorder, groupBox.HeaderPositionResolved);

				// without a component role the same rule resolves uncached
				RolelessGroupBox roleless = new RolelessGroupBox();

				// Resolution goes through the same rules as for the plain group box, but the cache
				// lookup afterwards still reports false.
				Assert.Equal(GroupBoxViewStyle.XP, roleless.ViewStyleResolved);
				roleless.ViewStyle = GroupBoxViewStyle.VisualStudio2005;
				Assert.Equal(GroupBoxViewStyle.VisualStudio2005, roleless.ViewStyleResolved);
				Assert.False(StyleUtils.GetCachedPropertyVal(roleless, StyleUtils.CachedProperty.GroupBoxViewStyle, out cached));

				groupBox.Dispose();
				roleless.Dispose();
			});
		}

		[Fact]
		public void AStyleRoleGivesTheViewStyleAndPropertiesTheControlLeavesAtDefault()
		{
			Ui.Run(delegate
			{
				StyledGroupBox groupBox = new StyledGroupBox();

				// For the StyledRole the view style comes out as Office2003; a plain group box
				// gets null below, so the return type can hold null.
				Assert.Equal(GroupBoxViewStyle.Office2003, StyleUtils.GetGroupBoxViewStyle(groupBox, StyleUtils.CachedProperty.GroupBoxViewStyle));
				Assert.Equal(GroupBoxViewStyle.Office2003, groupBox.ViewStyleResolved);
				// BorderStyle is left at default, so it follows the Office2003 view style taken
				// from the role: RectangularSolid.
				Assert.Equal(GroupBoxBorderStyle.RectangularSolid, groupBox.BorderStyleResolved);
				Assert.Equal(GroupBoxCaptionAlignment.Far, groupBox.CaptionAlignmentResolved);

				// the control's own settings come first
				groupBox.ViewStyle = GroupBoxViewStyle.XP;
				// Values set explicitly on the control win over both the role's view style and its
				// CaptionAlignment.
				groupBox.CaptionAlignment = GroupBoxCaptionAlignment.Center;

				Assert.Equal(GroupBoxViewStyle.XP, groupBox.ViewStyleResolved);
				Assert.Equal(GroupBoxCaptionAlignment.Center, groupBox.CaptionAlignmentResolved);

				// the plain stand-in role has no view style
				UltraGroupBox plain = new UltraGroupBox();
				Assert.Null(StyleUtils.GetGroupBoxViewStyle(plain, StyleUtils.CachedProperty.GroupBoxViewStyle));

				groupBox.Dispose();
				plain.Dispose();
			});
		}

		[Fact]
		public void StyleTablesAnswerAsWritten()
		{
			// custom properties of a component, with type, default and description
			AppStyleProperty[] groupBoxProps = StyleUtils.GetCustomProperties(StyleUtils.ComponentType.UltraGroupBox);
			string[] names = new string[groupBoxProps.Length];

			for (int i = 0; i < names.Length; i++)
				names[i] = groupBoxProps[i].Name;

			// The order is fixed; ViewStyle sits at index 4, which the next three assertions
			// depend on.
			Assert.Equal(new string[] { "BorderStyle", "CaptionAlignment", "HeaderPosition", "VerticalTextOrientation", "ViewStyle", "HeaderBorderStyle" }, names);
			Assert.Equal(typeof(GroupBoxViewStyle), groupBoxProps[4].Type);
			Assert.Equal(GroupBoxViewStyle.Default, groupBoxProps[4].DefaultValue);
			Assert.Equal("The look of the group box.", groupBoxProps[4].Description);

			AppStyleProperty[] thumbnailProps = StyleUtils.GetCustomProperties(StyleUtils.ComponentType.UltraPrintPreviewThumbnail);
			Assert.Equal("PageNumberDisplayStyle", thumbnailProps[0].Name);
			Assert.Equal(1, thumbnailProps.Length);

			// roles of a component, base roles resolved to names
			UIRoleDefinition[] defs = StyleUtils.GetRoleDefinitions(StyleUtils.ComponentType.UltraExpandableGroupBox);
			Assert.Equal(11, defs.Length);
			Assert.Equal("UltraExpandableGroupBox", defs[0].RoleName);
			Assert.Equal("UltraGroupBox", defs[0].BaseRoleName);
			Assert.Equal("ControlArea", defs[1].BaseRoleName);
			Assert.Equal((RoleState)0x1000400005L, defs[2].States);
			Assert.Equal(new string[] { "UltraLabelBase", "UltraLabel" }, StyleUtils.GetRoleNames(StyleUtils.ComponentType.UltraLabel));

			string[] sorted = StyleUtils.GetSortedRoleNamesForCaching();
			// There are 31 names, and each name's position equals its Role enum value, so a Role
			// cast to int can index the array, as the next line does.
			Assert.Equal(31, sorted.Length);
			Assert.Equal("UltraGroupBoxHeaderVerticalRight", sorted[(int)StyleUtils.Role.UltraGroupBoxHeaderVerticalRight]);

			// the COMPONENTS row of a component
			Assert.Equal("UltraPrintPreviewThumbnail", StyleUtils.GetComponentName(StyleUtils.ComponentType.UltraPrintPreviewThumbnail));
			Assert.Equal(typeof(UltraLabel), StyleUtils.GetComponentType(StyleUtils.ComponentType.UltraLabel));
			Assert.Equal(typeof(FormattedLinkEditor), StyleUtils.GetComponentEditorType(StyleUtils.ComponentType.UltraFormattedLinkLabel));
			Assert.True(StyleUtils.UseScrollbars(StyleUtils.ComponentType.UltraPrintPreviewControl));
			Assert.False(StyleUtils.UseToolTips(StyleUtils.ComponentType.UltraGroupBox));
			Assert.Equal((SupportedComponentProperties)60, StyleUtils.GetSupportedProperties(StyleUtils.ComponentType.UltraDropDownButton));
			Assert.Equal(StyleUtils.Role.UltraExpandableGroupBox, StyleUtils.GetMainRole(StyleUtils.ComponentType.UltraExpandableGroupBox));

			// view style to button style
			Assert.Equal((UIElementButtonStyle)15, StyleUtils.ViewStyleToButtonStyle((ViewStyle)4));
			Assert.Equal((UIElementButtonStyle)12, StyleUtils.ViewStyleToButtonStyle((ViewStyle)3));
			Assert.Equal((UIElementButtonStyle)16, StyleUtils.ViewStyleToButtonStyle((ViewStyle)5));
			Assert.Equal(UIElementButtonStyle.Default, StyleUtils.ViewStyleToButtonStyle((ViewStyle)1));
		}

		[Fact]
		public void HeaderRoleFollowsTheSideOfTheHeader()
		{
			Ui.Run(delegate
			{
				UltraGroupBox groupBox = new UltraGroupBox();
				StyleUtils.Role header = StyleUtils.Role.UltraGroupBoxHeader;

				// With the default TopOnBorder header position, the generic header role becomes
				// the horizontal top role.
				Assert.Equal(StyleUtils.Role.UltraGroupBoxHeaderHorizontalTop, StyleUtils.GetSpecificRole(groupBox, header));

				// The position variants tested here (On, Inside, Outside) each map by their side
				// alone: bottom gives the horizontal bottom role, and left and right give the
				// vertical roles.
				groupBox.HeaderPosition = GroupBoxHeaderPosition.BottomOutsideBorder;
				Assert.Equal(StyleUtils.Role.UltraGroupBoxHeaderHorizontalBottom, StyleUtils.GetSpecificRole(groupBox, header));

				groupBox.HeaderPosition = GroupBoxHeaderPosition.LeftOnBorder;
				Assert.Equal(StyleUtils.Role.UltraGroupBoxHeaderVerticalLeft, StyleUtils.GetSpecificRole(groupBox, header));

				groupBox.HeaderPosition = GroupBoxHeaderPosition.RightInsideBorder;
				Assert.Equal(StyleUtils.Role.UltraGroupBoxHeaderVerticalRight, StyleUtils.GetSpecificRole(groupBox, header));

				// other roles, and other controls, keep the role asked for
				Assert.Equal(StyleUtils.Role.UltraGroupBoxContentArea, StyleUtils.GetSpecificRole(groupBox, StyleUtils.Role.UltraGroupBoxContentArea));
				// A panel is not a group box, so even the header role passes through unchanged.
				Assert.Equal(header, StyleUtils.GetSpecificRole(new UltraPanel(), header));

				groupBox.Dispose();
			});
		}
	}
}
