using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using Fenrobex.ZalraNex.Localization;
using NUnit.Framework;

namespace Fenrobex.Tests
{
	/// <summary>
	/// Localisation.dll, read through ResourceString as every caption, button and message reads it.
	/// </summary>
	[TestFixture]
	public class LocalisationTests
	{
		/// <summary>
		/// Every id the code asks for; id:n is a message its callers pass to string.Format with n
		/// arguments.
		/// </summary>
		private const string Ids =
			"1 2 7 8 9 100:0 101 102 103:2 104 105 106 107 108 109:2 110 111 113 114:1 115 200:0 201 300 " +
			"500 501 502 503 504 505 506 507 508 509 510 600 601 602 603 604 605 606 607 608:1 609 610:1 " +
			"611 612 613 614 618 703 704 705 706 707 708 709 710 711 712 713 714 715 716 717 718 719 721 " +
			"722 723 724 725 726 727 729 731 732 733 734 735 736 737 738 739 740 741 742 743 744 745 746 " +
			"747 748 749 750 751 752 755 756 757 759 760 761 762 763 764 765 766 767:3 768 769 770 771 " +
			"772 774 775 776 777 778 779 781 782 783 784 785 786 787 804 900 901 902 903 905 906 907 908 " +
			"909 910 911 912 913 914 915 916 917 918 919 920 921 922 923 924 1001 1002 1003 2000 2001";

		/// <summary>
		/// In each UI culture (the English file is the neutral one, sk-SK its satellite) every id has a
		/// text of that culture's own file, read through ResourceString as the UI culture changes.
		/// </summary>
		[Test]
		public void EveryIdHasATextAndFormatsTheArgumentsItsCallersPass()
		{
			ResourceString rs = new ResourceString();
			ResourceManager rm = new ResourceManager("Localisation.Resources", Assembly.LoadFrom("Localisation.dll"));
			CultureInfo was = Thread.CurrentThread.CurrentUICulture;
			try
			{
				foreach (string culture in new string[] { "", "sk-SK" })
				{
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture == "" ? "en-GB" : culture);
					ResourceSet own = rm.GetResourceSet(new CultureInfo(culture), true, false);
					foreach (string id in Ids.Split(' '))
					{
						string[] p = id.Split(':');
						string text = rs[int.Parse(p[0])];
						Assert.IsFalse(String.IsNullOrEmpty(text), "no text for " + p[0]);
						Assert.AreEqual(own.GetString(String.Format("{0:0000}", int.Parse(p[0]))), text, culture + " " + p[0]);
						if (p.Length == 1) continue;
						object[] args = new object[int.Parse(p[1])];
						for (int i = 0; i < args.Length; i++) args[i] = "<" + i + ">";
						string s = String.Format(text, args);
						foreach (object a in args) StringAssert.Contains((string)a, s, p[0] + " drops an argument");
					}
				}
			}
			finally { Thread.CurrentThread.CurrentUICulture = was; }
		}
	}
}
