/*
 * Builds a thumbnail gallery: Page_Load gets the .gif files in the site's big folder from
 * FDosyaAraSingle and writes one 100x100 linked image per file into the response. Each link
 * carries the file's list position as the index query value for WebForm2.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Drawing.Imaging;

namespace fotogor
{
	/// <summary>
	/// WebForm1 için özet açıklaması.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			int resimEn=100;
			int resimBoy=100;
			string toplam="";
			string gelenDosya="big";
			string tip="*.gif";
			ArrayList Ary = new ArrayList();
			// Server.MapPath turns the relative folder into a physical path, and the full paths
			// returned are cut to file names for the URLs.
			Ary =FDosyaAraSingle(Server.MapPath(gelenDosya), tip, Ary);
			
			for(int i=0;i<Ary.Count;i++) 
			{
				string dosyax = Ary[i].ToString(); 
				toplam = toplam + "<a href='WebForm2.aspx?index="+i+"'><img src='"+gelenDosya+"/"+System.IO.Path.GetFileName(dosyax)+"'";
							
				toplam=toplam+" alt='" + System.IO.Path.GetFileName(dosyax) + "' width='"+resimEn+"' height='"+resimBoy+"' border='0'></a>";
				toplam = toplam +"&nbsp;&nbsp";
			}
			Response.Write(toplam);
		}
		/// <summary>
		/// Adds each file in pPath that matches pTip to res and returns that same list, so any
		/// entries already in res stay ahead of the new ones.
		/// </summary>
		public static ArrayList FDosyaAraSingle(string pPath, string pTip, ArrayList res)
		{
			string[] dosyalar = Directory.GetFiles(pPath,pTip); 
			foreach(string gelen in dosyalar)
				res.Add(gelen);
			return res; 
		}
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: Bu çağrı ASP.NET Web Form Tasarımcısı için gereklidir.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Designer desteği için gerekli metot - kod düzenleyici ile bu metodun
		/// içeriğini değiştirmeyin.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
	

}
