/*
 * Fills the inherited oscilloscope dialog with parameter sets read from the communication
 * configuration file, building one set per section whose trimmed name is two characters starting
 * with "P". The constructor builds these sets before the designer setup runs. Closing the form
 * clears the main form's continuing-communication flag. A language change re-runs the base
 * dialog's relocalisation, and the other interface callbacks do nothing.
 */
using System.ComponentModel;
using com.telvovo.LRAP;
using com.telvovo.LRAP.Dialog;
using com.telvovo.LRAP.Dialog.Oscilloscope;

namespace GalvoNor.FunctionDlg
{
	public class OscilloscopeForm : OscilloscopeDlg, IFunctionForm
	{
		private IContainer components;

		/// <summary>
		/// 清除正在使用的所有资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Text = "OscilloscopeForm";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OscilloscopeForm_FormClosing);
		}
		public OscilloscopeForm()
		{
			ReParamSets();
			InitializeComponent();
		}
		private void OscilloscopeForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
		}

		public virtual void ReParamSets()
		{
			IParamSetCollection iParamSetCollection = new IParamSetCollection();
			string configurationFilePath = CommunicationUtility.GetConfigurationFilePath();
			string[] configurationSectionNames = CommunicationUtility.GetConfigurationSectionNames(configurationFilePath);
			string[] array = configurationSectionNames;
			foreach (string text in array)
			{
				// Sections such as "P1" pass, while "P" or "P10" are skipped.
				if (string.IsNullOrEmpty(text) || text.Trim().Length != 2 || !text.Trim().StartsWith("P"))
				{
					continue;
				}
				IParamSet iParamSet = null;
				IParamItemCollection iParamItemCollection = new IParamItemCollection();
				string[] configurationItemNames = CommunicationUtility.GetConfigurationItemNames(configurationFilePath, text);
				string[] array2 = configurationItemNames;
				foreach (string text2 in array2)
				{
					// Fields 0 to 6 are indexed, so an item with fewer than seven values throws.
					string[] configurationItemValues = CommunicationUtility.GetConfigurationItemValues(configurationFilePath, text, text2);
					// For example, "0x1234" parses to 0x1234. The item keeps the low byte 0x34,
					// and the set takes the high byte 0x12.
					short addr = short.Parse(configurationItemValues[0].Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
					int num3 = 0;
					byte.Parse(configurationItemValues[1]);
					string value = configurationItemValues[3].Trim('"');
					string text3 = configurationItemValues[4].Trim('"');
					string value2 = configurationItemValues[5].Trim('"');
					string text4 = configurationItemValues[6].Trim('"');
					if (!string.IsNullOrWhiteSpace(configurationItemValues[2]))
					{
						// If field 4 ends with "h", field 2 is read as hex, so "1Fh" becomes 31.
						// Otherwise it is read as decimal, and a blank field leaves 0.
						if (text3.EndsWith("h"))
						{
							num3 = int.Parse(configurationItemValues[2].Trim('"', 'h', 'H'), System.Globalization.NumberStyles.HexNumber);
						}
						else
						{
							num3 = int.Parse(configurationItemValues[2].Trim('"', 'h', 'H'));
						}
					}
					// The name gets a dash after the section name, so "P1Speed" in section "P1"
					// becomes "P1-Speed".
					IParamItem item = Utility.CreateParamItem(text2.Replace(text, $"{text}-"), value2, (short)(byte)addr, text4, Utility.CreateParamData(0, num3, text3, value, 0, new double[0]));
					// The first item of a section decides the set's high-byte address.
					if (iParamSet == null)
					{
						iParamSet = Utility.CreateParamSet((DataType)5, (byte)(addr >> 8), Utility.CreateParamHidden(false), null, null);
					}
					iParamSet.Items.Add(item);
				}
				// A section with no items adds no set.
				if (iParamSet != null)
				{
					iParamSetCollection.Add(iParamSet);
				}
			}
			base.ReParamSets(iParamSetCollection.ToArray());
		}

		public void LanguageChanged(string filePath)
		{
			((BaseDlg)this).Relocale();
		}

		public void OnlineModeChanged(bool bOnline)
		{
		}

		public void ContinuingCommunicationFlagIsSet()
		{
		}

		public void ContinuingCommunicationFlagIsCleared()
		{
		}
	}
}
