/*
 * Asks an update server on a background thread whether the configured version string has updated
 * components, and shows or hides the parent of a given control to match. The caller sets
 * pVersionString and pDisplayUpdateControl before calling CheckDeviceUpdateServer. The worker
 * first requests the primary server with the URL-encoded version. If that fails, it requests the
 * second server with the RC4-encrypted version in hex. The XML reply decides visibility, and every
 * change is marshalled to the UI thread through the form's Invoke.
 */
using System;
using System.Text;
using System.Threading;
using System.Net;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Pelvotra.KeyManager;
using System.Web;

namespace M1Fleet
{
	public class WelvadorCDeviceUpdateChecker
	{
		/// <summary>
		/// Key for the RC4 engine when it builds the hex id used by the fallback server.
		/// </summary>
		public const string c_sDefaultEncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

		private string m_sVersionString = string.Empty;
		private Control m_ctrlDisplay = null;
		/// <summary>
		/// Matches HideShowControl so it can be passed to Control.Invoke from the worker thread.
		/// </summary>
		private delegate void ShowHideControl(bool IsVisible);
		private ShowHideControl m_showHideControl = null;

		public string pVersionString
		{
			get
			{
				return m_sVersionString;
			}
			set
			{
				m_sVersionString = value;
			}
		}

		public Control pDisplayUpdateControl
		{
			get
			{
				return m_ctrlDisplay;
			}
			set
			{
				m_ctrlDisplay = value;
			}
		}


		public WelvadorCDeviceUpdateChecker()
		{
			m_showHideControl = new ShowHideControl(HideShowControl);
		}

		public void CheckDeviceUpdateServer()
		{
			Thread thread = new Thread(new ThreadStart(CheckDeviceUpdateServerThread));
			// A background thread does not keep the process alive when the application exits.
			thread.IsBackground = true;
			thread.Start();
		}

		private void CheckDeviceUpdateServerThread()
		{
			RC4Engine rc4Enc = new RC4Engine();
			rc4Enc.ByteInput = Encoding.ASCII.GetBytes(m_sVersionString);
			rc4Enc.EncryptionKey = c_sDefaultEncryptionKey;
			StringBuilder sbMixedID = new StringBuilder();

			// Each byte becomes two uppercase hex digits, so 0x0A gives "0A". If Encrypt fails,
			// the id stays empty and the fallback URL is the bare server setting.
			if (rc4Enc.Encrypt())
			{
				foreach (byte b in rc4Enc.ByteOutput)
				{
					sbMixedID.Append(b.ToString("X2"));
				}
			}

			String sDomain = ConfigurationManager.AppSettings["FirmwareUpdateServer"].ToString();
			// CRLF is removed before URL encoding so the version's line breaks never reach the
			// path.
			String sVersionToTest = HttpUtility.UrlEncode(m_sVersionString.Replace("\r\n", string.Empty));
			String sUrlToTest = System.IO.Path.Combine(sDomain, sVersionToTest);

			String strDataFromServer = string.Empty;
			try
			{
				try
				{
					HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(sUrlToTest);
					httpRequest.Timeout = 10000;
					HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();

					StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream());
					strDataFromServer = streamReader.ReadToEnd();
					streamReader.Close();
				}
				catch (Exception ex)
				{
					sDomain = ConfigurationManager.AppSettings["FirmwareUpdateServer2"].ToString();
					sUrlToTest = System.IO.Path.Combine(sDomain, sbMixedID.ToString());

					try
					{
						HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(sUrlToTest);
						httpRequest.Timeout = 10000;
						HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();

						StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream());
						strDataFromServer = streamReader.ReadToEnd();
						streamReader.Close();
					}
					catch
					{
						// Both servers failed, so the control's parent is hidden.
						m_ctrlDisplay.FindForm().Invoke(m_showHideControl, false);
					}
				}

				XmlDocument xmlResponce = new XmlDocument();
				xmlResponce.LoadXml(strDataFromServer);
				// A reply without a "responce" root gives null here, and the next line throws into
				// the outer catch, which hides the parent.
				XmlNode xmlNodeResponce = xmlResponce.SelectSingleNode("responce");
				string sType = xmlNodeResponce.Attributes["type"].Value.ToString();

				string strActualData = string.Empty;
				XmlNode xmlNodeUse = xmlNodeResponce.SelectSingleNode("used_in_countries");
				XmlNode xmlNodeComp = xmlNodeResponce.SelectSingleNode("updated_components");

				if (xmlNodeComp != null)
				{
					m_ctrlDisplay.FindForm().Invoke(m_showHideControl, true);
				}
				else
				{
					m_ctrlDisplay.FindForm().Invoke(m_showHideControl, false);
				}
			}
			catch (Exception ex)
			{
				m_ctrlDisplay.FindForm().Invoke(m_showHideControl, false);
			}
		}

		public void HideShowControl(bool isVisible)
		{
			// Without a control or a parent, the call does nothing.
			if (m_ctrlDisplay != null)
			{
				if (m_ctrlDisplay.Parent != null)
				{
					m_ctrlDisplay.Parent.Visible = isVisible;
				}
			}
		}
	}
}
