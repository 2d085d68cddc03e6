/*
 * Collects an enquiry form and sends it as an HTML email. The send handler returns early unless
 * six fields are filled, then calls SendMail. SendMail reads a template, fills its tokens with the
 * HTML-encoded field values, and sends it over SMTP using the host, port, SSL flag and credentials
 * from appSettings. On success the fields are cleared and a startup script alerts and reloads the
 * page; on failure a different alert is shown. The cancel handler only clears the fields.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.Net.Mail;
using System.IO;
public partial class Contactus : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (!IsPostBack)
        {
            
        }

    }
    
    protected void btnsend_Click(object sender, EventArgs e)
    {
       
            // The query box is the one field not checked, so an empty query still sends; each
            // failed check returns silently with no message to the visitor.
            if (txtname.Text == "")
                return;
            if (txtemail.Text == "")
                return;
            if (txtphone.Text == "")
                return;
            if (txtproduct.Text == "")
                return;
            if (txtcas.Text == "")
                return;
            if (txtqty.Text == "")
                return;
            SendMail();

    }
    public void SendMail()
    {
        try
        {

            MailMessage objemail = new MailMessage();
            // The same Email setting is both the sender address and the SMTP user name, so it must
            // be an account the mail server lets send as itself.
            objemail.From = new System.Net.Mail.MailAddress(System.Configuration.ConfigurationManager.AppSettings["Email"].ToString());
            objemail.To.Add("enquiries@sales.example");
            StreamReader sr;
            // The template must contain the literal $$NAME$$-style tokens; any token missing from
            // the file is simply left out of the mail, and a missing file throws and is reported
            // below.
            sr = File.OpenText(Server.MapPath("~/SendEnquiry.htm"));
            string MailBody = sr.ReadToEnd();
            sr.Close();
            // Values are HTML-encoded because the body is sent as HTML; Replace swaps every
            // occurrence of a token, not just the first.
            MailBody = MailBody.Replace("$$NAME$$", HttpUtility.HtmlEncode(txtname.Text));
            MailBody = MailBody.Replace("$$EMAIL$$", HttpUtility.HtmlEncode(txtemail.Text));
            MailBody = MailBody.Replace("$$PHONE$$", HttpUtility.HtmlEncode(txtphone.Text));
            MailBody = MailBody.Replace("$$PRODUCT$$", HttpUtility.HtmlEncode(txtproduct.Text));
            MailBody = MailBody.Replace("$$CAS$$", HttpUtility.HtmlEncode(txtcas.Text));
            MailBody = MailBody.Replace("$$QTY$$", HttpUtility.HtmlEncode(txtqty.Text));
            MailBody = MailBody.Replace("$$QUERY$$", HttpUtility.HtmlEncode(txtquery.Text));
            objemail.Subject = "Enquery";
            objemail.Body = MailBody;
            objemail.IsBodyHtml = true;
            SmtpClient objsmtp = new SmtpClient();
            objsmtp.Host = System.Configuration.ConfigurationManager.AppSettings["MailServer"];
            NetworkCredential userCredential = new NetworkCredential();
            userCredential.UserName = System.Configuration.ConfigurationManager.AppSettings["Email"];
            userCredential.Password = System.Configuration.ConfigurationManager.AppSettings["Password"];
            objsmtp.Credentials = userCredential;

            // int.Parse and Convert.ToBoolean throw on a missing or malformed MailPort or
            // IsSSLEnabled value, which ends in the catch below with the failure alert.
            objsmtp.Port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["MailPort"].ToString());
            objsmtp.EnableSsl = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsSSLEnabled"].ToString());
            objsmtp.Send(objemail);

            txtname.Text = "";
            txtemail.Text = "";
            txtphone.Text = "";
            txtproduct.Text = "";
            txtcas.Text = "";
            txtqty.Text = "";
            txtquery.Text = "";
            // Assigning window.location after the alert loads the page again with a GET, so
            // refreshing the browser afterwards does not post the form a second time.
            Page.RegisterStartupScript("UserMsg", "<script>alert('Enquiry Has been Register...');if(alert){ window.location='Contactus.aspx';}</script>");
            

        }
        catch (Exception ex)
        {
            // The failure goes to the server's log, and the visitor is told; the input stays for another try.
            Console.Error.WriteLine(ex);
            Page.RegisterStartupScript("UserMsg", "<script>alert('Enquiry could not be sent, please try again...');</script>");
        }
    }
    /// <summary>
    /// Clears the same seven fields as a successful send, without sending anything.
    /// </summary>
    protected void brncancel_Click(object sender, EventArgs e)
    {
        txtname.Text = "";
        txtemail.Text = "";
        txtphone.Text = "";
        txtproduct.Text = "";
        txtcas.Text = "";
        txtqty.Text = "";
        txtquery.Text = "";
    }
}
