/*
 * Reads the UPDATE rows for a product, sorted by Version, and compares each row with the running
 * version. For the first newer row that is not Beta, it asks the user whether to download. On yes
 * with an http or https URL, it opens the URL and returns true; every other path returns false.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Cylerio.Support.DB;

namespace Cylerio.Support
{

	public class Updates
	{
    private Updates()
		{
		}

		public static bool Check(int productID, string productVersion)
		{
			DBMgmt db = new DBMgmt();
			System.Data.DataSet data = db.ExecDirect("SELECT * FROM [UPDATE] WHERE ProductID = "+productID.ToString()+" ORDER BY Version ASC");
			// A null result shows no message and returns false.
			if(data!=null)
			{
				if(data.Tables[0].Rows.Count>0)
				{
					bool FoundOne = false;
					foreach(System.Data.DataRow r in data.Tables[0].Rows)
					{
						// A malformed version string throws here, and nothing in this method
						// catches it.
						Version upd = new Version(r["Version"].ToString());
						Version product = new Version(productVersion);
						if(upd > product)
						{
							if(!r["Type"].ToString().Equals("Beta")) 
							{
								FoundOne = true;
								string msg = "A newer version was found: "+r["Version"].ToString()+".";
								msg += Environment.NewLine;
								// With 2.3.1 installed, 2.4.0 is not free because Minor is larger,
								// while 2.3.5 is free.
								if(upd.Major>product.Major)
									msg += "The new version is not a free upgrade.";
								else if(upd.Minor>product.Minor)
									msg += "The new version is not a free upgrade.";
								else
									msg += "The new version is a free update.";
								msg += Environment.NewLine;
								msg += "The program will close while installing the update.";
								msg += Environment.NewLine;
								msg += Environment.NewLine;
								msg += "Would you like to download and install this update?";
								// Answering No ends the scan, so later newer rows are not offered.
								if(MessageBox.Show(msg,"Updates",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
								{
									Uri downloadUri;
									// A URL that is not absolute http or https ends the scan like
									// a No; FoundOne is already true, so no message follows.
									if(!Uri.TryCreate(r["URL"].ToString(), UriKind.Absolute, out downloadUri) ||
										(downloadUri.Scheme != Uri.UriSchemeHttp && downloadUri.Scheme != Uri.UriSchemeHttps))
										break;
									Process.Start(downloadUri.AbsoluteUri);
									try
									{
										db.Dispose();
									}
									catch(Exception){}
									return true;
								}
								else
									break;
							}
						}
					}
					if(!FoundOne)
					{
						MessageBox.Show("No updates were found.","Updates",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}//endif rows.count>0
				else
				{
					MessageBox.Show("No updates were found.","Updates",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			try
			{
				db.Dispose();
			}
			catch(Exception){}
			return false;
		}
	}
}
