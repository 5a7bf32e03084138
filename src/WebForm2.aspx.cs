/*
 * Shows one gallery image picked by the index query value and steps through the list with next and
 * back buttons. On every request, postbacks included, Page_Load calls SayfaDoldur, which reloads
 * the .gif list from the big folder and sets the image, so index and Ary are filled before either
 * click handler runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
namespace fotogor
{
	/// <summary>
	/// WebForm2 için özet açıklaması.
	/// </summary>
	public class WebForm2 : System.Web.UI.Page
	{
		public ArrayList Ary = new ArrayList(); 
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.SayfaDoldur("big", "*.gif");
			
		
		}
		protected System.Web.UI.WebControls.Button btnileri;
		protected System.Web.UI.WebControls.Button btnGeri;
		protected System.Web.UI.WebControls.Image imgFoto;
		
		public int index;
		private void SayfaDoldur(string pdosyaAdi, string pTip)
		{
			// A missing index value converts to 0, which selects the first file.
			index=Convert.ToInt32(Request.QueryString["index"]);
			Ary =WebForm1.FDosyaAraSingle(Server.MapPath(pdosyaAdi), pTip, Ary);
			imgFoto.ImageUrl=pdosyaAdi+"/"+System.IO.Path.GetFileName(Ary[index].ToString()); 
		}
		private void btnileri_Click(object sender, System.EventArgs e)
		{
			if(index< Ary.Count-1)
			{
				
				imgFoto.ImageUrl=Ary[index++].ToString();
				// With index 3, the increment above has already run when this URL is built, so the
				// page reloads at index=4.
				Response.Redirect("WebForm2.aspx?index="+index++);
			}
			else
				btnileri.Text="Son";
		
		}

		private void btnGeri_Click(object sender, System.EventArgs e)
		{
			if(index>=1)
			{
			
				imgFoto.ImageUrl=Ary[index--].ToString();
				// This mirrors the next button, so from index 3 the page reloads at index=2.
				Response.Redirect("WebForm2.aspx?index="+index--);
			}
			else
				btnGeri.Text="İlk";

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
			this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
			this.btnileri.Click += new System.EventHandler(this.btnileri_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
