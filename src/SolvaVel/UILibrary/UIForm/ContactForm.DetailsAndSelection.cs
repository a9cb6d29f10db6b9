/*
 * Handles the contact list's column layouts, the contact photo, clipboard keys on phone fields,
 * and bulk selection in lvwList. Both LookByType overloads empty lvwList's columns, add the column
 * set for one view type with widths as fractions of the list's client width, and then call AddItem
 * to refill the rows. The menu-driven overload also settles the menu item's check state against
 * checkItemKey and copies the selected items' Tag strings into selectList before the columns go.
 * The photo handlers load an image file, may pass it through ImageEditInterface, store a thumbnail
 * sized to picBoxPhoto and then call UpdateBtnUI(false).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using PriviZo.Windows.Controls;
using selmevio.ndWin32;
using SolvaVel.UILibrary.CustomControl;

using WindowsComputer;
using selmevio.ndiPhone;

namespace SolvaVel.UILibrary.UIForm
{
	/// <summary>
	/// 联系人窗体
	/// </summary>
	public partial class ContactForm : GuiBaseForm
	{
		#region Other Actions 处理其他事件
		/// <summary>
		/// 按类别查看
		/// </summary>
		/// <param name="name"></param>
		/// <param name="tsItem"></param>
		private void LookByType(string name, ToolStripMenuItem tsItem)
		{
			// Check-state rule: an item that is already checked is unchecked only when
			// checkItemKey is set and names a different item. An item that is already checked and
			// matches checkItemKey, or is checked while checkItemKey is empty, stays checked. An
			// unchecked item becomes checked and its Name becomes the new checkItemKey.
			if (tsItem.Checked)
			{
				if (!String.IsNullOrEmpty(this.checkItemKey) && tsItem.Name != this.checkItemKey)
				{//点击的不是初始化的子菜单项
					tsItem.Checked = false;
				}
			}
			else
			{
				tsItem.Checked = true;
				this.checkItemKey = tsItem.Name;
			}
			// Keeps the Tag string of each currently selected row before the columns are rebuilt.
			// Every selected item must have a non-null Tag, because ToString is called on it.
			selectList.Clear();
			foreach (ListViewItem item in this.lvwList.SelectedItems)
			{
				selectList.Add(item.Tag.ToString());
			}
			// Because the collection is emptied here, every case below starts from zero columns.
			// The ContainsKey checks therefore always add, and the removal branches find nothing
			// left to remove.
			this.lvwList.Columns.Clear();
			// Widths are computed from this double and rounded by Convert.ToInt32, which rounds
			// halves to even. For example, a width of 802 gives 0.25 × 802 = 200.5, which becomes
			// 200.
			double width = this.lvwList.ClientRectangle.Width;
			// The match is case-sensitive here, unlike the single-argument overload, which
			// lowercases the name. An unmatched name leaves the list with no columns and AddItem
			// is not called.
			switch (name)
			{
				case "lookbybase":
					if (tsItem.Checked)
					{
						if (!this.lvwList.Columns.ContainsKey("FileAs"))
						{
							this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
						}
						if (!this.lvwList.Columns.ContainsKey("CompanyName"))
						{
							this.lvwList.Columns.Add("CompanyName", MyResource.GetString("Contact.Columns.CompanyName"));
						}
						// 0.25 + 0.74 uses 99% of the width. At 800 px this gives 200 and 592,
						// leaving 8 px spare.
						this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["CompanyName"].Width = Convert.ToInt32(width * 0.74);
						AddItem();
					}
					else
					{
						if (this.lvwList.Columns.ContainsKey("FileAs"))
							this.lvwList.Columns.RemoveByKey("FileAs");
						if (this.lvwList.Columns.ContainsKey("CompanyName"))
							this.lvwList.Columns.RemoveByKey("CompanyName");
						AddItem();
					}
					break;
				case "lookbytel":
					if (tsItem.Checked)
					{
						if (!this.lvwList.Columns.ContainsKey("FileAs"))
						{
							this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
						}
						if (!this.lvwList.Columns.ContainsKey("MobileTelephoneNumber"))
						{
							this.lvwList.Columns.Add("MobileTelephoneNumber", MyResource.GetString("Contact.Columns.MobileTelephoneNumber"));
						}
						if (!this.lvwList.Columns.ContainsKey("HomeTelephoneNumber"))
						{
							this.lvwList.Columns.Add("HomeTelephoneNumber", MyResource.GetString("Contact.Columns.HomeTelephoneNumber"));
						}
						if (!this.lvwList.Columns.ContainsKey("BusinessTelephoneNumber"))
						{
							this.lvwList.Columns.Add("BusinessTelephoneNumber", MyResource.GetString("Contact.Columns.BusinessTelephoneNumber"));
						}
						// Widths are set by key, so they do not follow add order. The display
						// order stays FileAs, Mobile, Home, Business, while the widths total 0.99
						// of the client width.
						this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["BusinessTelephoneNumber"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["HomeTelephoneNumber"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["MobileTelephoneNumber"].Width = Convert.ToInt32(width * 0.24);
						AddItem();
					}
					else
					{
						if (this.lvwList.Columns.ContainsKey("FileAs"))
							this.lvwList.Columns.RemoveByKey("FileAs");
						if (this.lvwList.Columns.ContainsKey("BusinessTelephoneNumber"))
							this.lvwList.Columns.RemoveByKey("BusinessTelephoneNumber");
						if (this.lvwList.Columns.ContainsKey("HomeTelephoneNumber"))
							this.lvwList.Columns.RemoveByKey("HomeTelephoneNumber");
						if (this.lvwList.Columns.ContainsKey("MobileTelephoneNumber"))
							this.lvwList.Columns.RemoveByKey("MobileTelephoneNumber");
						AddItem();
					}
					break;
				case "lookbyemail":
					if (tsItem.Checked)
					{
						if (!this.lvwList.Columns.ContainsKey("FileAs"))
						{
							this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
						}
						if (!this.lvwList.Columns.ContainsKey("Email1"))
						{
							this.lvwList.Columns.Add("Email1", MyResource.GetString("Contact.Columns.Email1"));
						}
						if (!this.lvwList.Columns.ContainsKey("Email2"))
						{
							this.lvwList.Columns.Add("Email2", MyResource.GetString("Contact.Columns.Email2"));
						}
						if (!this.lvwList.Columns.ContainsKey("Email3"))
						{
							this.lvwList.Columns.Add("Email3", MyResource.GetString("Contact.Columns.Email3"));
						}
						this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["Email1"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["Email2"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["Email3"].Width = Convert.ToInt32(width * 0.24);
						AddItem();
					}
					else
					{
						if (this.lvwList.Columns.ContainsKey("FileAs"))
							this.lvwList.Columns.RemoveByKey("FileAs");
						if (this.lvwList.Columns.ContainsKey("Email1"))
							this.lvwList.Columns.RemoveByKey("Email1");
						if (this.lvwList.Columns.ContainsKey("Email2"))
							this.lvwList.Columns.RemoveByKey("Email2");
						if (this.lvwList.Columns.ContainsKey("Email3"))
							this.lvwList.Columns.RemoveByKey("Email3");
						AddItem();
					}
					break;
				case "lookbyurl":
					if (tsItem.Checked)
					{
						if (!this.lvwList.Columns.ContainsKey("FileAs"))
						{
							this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
						}
						if (!this.lvwList.Columns.ContainsKey("Url"))
						{
							this.lvwList.Columns.Add("Url", MyResource.GetString("Contact.Columns.Url"));
						}
						this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["Url"].Width = Convert.ToInt32(width * 0.74);
						AddItem();
					}
					else
					{
						if (this.lvwList.Columns.ContainsKey("Url"))
							this.lvwList.Columns.RemoveByKey("Url");
						if (this.lvwList.Columns.ContainsKey("FileAs"))
							this.lvwList.Columns.RemoveByKey("FileAs");
						AddItem();
					}
					break;
				case "lookbyim":
					if (tsItem.Checked)
					{
						if (!this.lvwList.Columns.ContainsKey("IM1"))
						{
							this.lvwList.Columns.Add("IM1", MyResource.GetString("Contact.Columns.IM1"));
						}
						if (!this.lvwList.Columns.ContainsKey("IM2"))
						{
							this.lvwList.Columns.Add("IM2", MyResource.GetString("Contact.Columns.IM2"));
						}
						if (!this.lvwList.Columns.ContainsKey("IM3"))
						{
							this.lvwList.Columns.Add("IM3", MyResource.GetString("Contact.Columns.IM3"));
						}
						// The three IM columns take 0.3 each, which is 90% of the width. There is
						// no FileAs column in this view.
						this.lvwList.Columns["IM1"].Width = Convert.ToInt32(width * 0.3);
						this.lvwList.Columns["IM2"].Width = Convert.ToInt32(width * 0.3);
						this.lvwList.Columns["IM3"].Width = Convert.ToInt32(width * 0.3);
						AddItem();
					}
					else
					{
						if (this.lvwList.Columns.ContainsKey("IM1"))
							this.lvwList.Columns.RemoveByKey("IM1");
						if (this.lvwList.Columns.ContainsKey("IM2"))
							this.lvwList.Columns.RemoveByKey("IM2");
						if (this.lvwList.Columns.ContainsKey("IM3"))
							this.lvwList.Columns.RemoveByKey("IM3");
						AddItem();
					}
					break;
				case "lookbyaddress":
					if (tsItem.Checked)
					{
						if (!this.lvwList.Columns.ContainsKey("FileAs"))
						{
							this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
						}
						if (!this.lvwList.Columns.ContainsKey("HomeAddress"))
						{
							this.lvwList.Columns.Add("HomeAddress", MyResource.GetString("Contact.Columns.HomeAddress"));
						}
						if (!this.lvwList.Columns.ContainsKey("WorkAddress"))
						{
							// The column key is WorkAddress, but its header text comes from the
							// BusinessAddress resource entry. Any code that looks the column up
							// must use WorkAddress.
							this.lvwList.Columns.Add("WorkAddress", MyResource.GetString("Contact.Columns.BusinessAddress"));
						}
						if (!this.lvwList.Columns.ContainsKey("OtherAddress"))
						{
							this.lvwList.Columns.Add("OtherAddress", MyResource.GetString("Contact.Columns.OtherAddress"));
						}
						// The four quarters add up to the full width, so rounding can push the
						// total past it. At 806 px each column becomes 202, for a total of 808.
						this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["HomeAddress"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["WorkAddress"].Width = Convert.ToInt32(width * 0.25);
						this.lvwList.Columns["OtherAddress"].Width = Convert.ToInt32(width * 0.25);
						AddItem();
					}
					else
					{
						if (this.lvwList.Columns.ContainsKey("FileAs"))
							this.lvwList.Columns.RemoveByKey("FileAs");
						if (this.lvwList.Columns.ContainsKey("HomeAddress"))
							this.lvwList.Columns.RemoveByKey("HomeAddress");
						if (this.lvwList.Columns.ContainsKey("WorkAddress"))
							this.lvwList.Columns.RemoveByKey("WorkAddress");
						if (this.lvwList.Columns.ContainsKey("OtherAddress"))
							this.lvwList.Columns.RemoveByKey("OtherAddress");
						AddItem();
					}
					break;
			}
		}

		/// <summary>
		/// 按类别查看
		/// </summary>
		/// <param name="name"></param>
		private void LookByType(String name)
		{
			// A null or empty name returns before the columns are cleared, so the current layout
			// and rows are kept.
			if (String.IsNullOrEmpty(name))
			{
				return;
			}
			this.lvwList.Columns.Clear();
			double width = this.lvwList.ClientRectangle.Width;
			// Lowercasing lets a name such as "LookByTel" match the "lookbytel" case.
			switch (name.ToLower())
			{
				case "lookbybase":
					if (!this.lvwList.Columns.ContainsKey("FileAs"))
					{
						this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
					}
					if (!this.lvwList.Columns.ContainsKey("CompanyName"))
					{
						this.lvwList.Columns.Add("CompanyName", MyResource.GetString("Contact.Columns.CompanyName"));
					}
					this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["CompanyName"].Width = Convert.ToInt32(width * 0.74);
					break;
				case "lookbytel":
					if (!this.lvwList.Columns.ContainsKey("FileAs"))
					{
						this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
					}
					if (!this.lvwList.Columns.ContainsKey("MobileTelephoneNumber"))
					{
						this.lvwList.Columns.Add("MobileTelephoneNumber", MyResource.GetString("Contact.Columns.MobileTelephoneNumber"));
					}
					if (!this.lvwList.Columns.ContainsKey("HomeTelephoneNumber"))
					{
						this.lvwList.Columns.Add("HomeTelephoneNumber", MyResource.GetString("Contact.Columns.HomeTelephoneNumber"));
					}
					if (!this.lvwList.Columns.ContainsKey("BusinessTelephoneNumber"))
					{
						this.lvwList.Columns.Add("BusinessTelephoneNumber", MyResource.GetString("Contact.Columns.BusinessTelephoneNumber"));
					}
					this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["BusinessTelephoneNumber"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["HomeTelephoneNumber"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["MobileTelephoneNumber"].Width = Convert.ToInt32(width * 0.24);
					break;
				case "lookbyemail":
					if (!this.lvwList.Columns.ContainsKey("FileAs"))
					{
						this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
					}
					if (!this.lvwList.Columns.ContainsKey("Email1"))
					{
						this.lvwList.Columns.Add("Email1", MyResource.GetString("Contact.Columns.Email1"));
					}
					if (!this.lvwList.Columns.ContainsKey("Email2"))
					{
						this.lvwList.Columns.Add("Email2", MyResource.GetString("Contact.Columns.Email2"));
					}
					if (!this.lvwList.Columns.ContainsKey("Email3"))
					{
						this.lvwList.Columns.Add("Email3", MyResource.GetString("Contact.Columns.Email3"));
					}
					this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["Email1"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["Email2"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["Email3"].Width = Convert.ToInt32(width * 0.24);
					break;
				case "lookbyurl":
					if (!this.lvwList.Columns.ContainsKey("FileAs"))
					{
						this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
					}
					if (!this.lvwList.Columns.ContainsKey("Url"))
					{
						this.lvwList.Columns.Add("Url", MyResource.GetString("Contact.Columns.Url"));
					}
					this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["Url"].Width = Convert.ToInt32(width * 0.74);
					break;
				case "lookbyim":
					if (!this.lvwList.Columns.ContainsKey("IM1"))
					{
						this.lvwList.Columns.Add("IM1", MyResource.GetString("Contact.Columns.IM1"));
					}
					if (!this.lvwList.Columns.ContainsKey("IM2"))
					{
						this.lvwList.Columns.Add("IM2", MyResource.GetString("Contact.Columns.IM2"));
					}
					if (!this.lvwList.Columns.ContainsKey("IM3"))
					{
						this.lvwList.Columns.Add("IM3", MyResource.GetString("Contact.Columns.IM3"));
					}
					this.lvwList.Columns["IM1"].Width = Convert.ToInt32(width * 0.3);
					this.lvwList.Columns["IM2"].Width = Convert.ToInt32(width * 0.3);
					this.lvwList.Columns["IM3"].Width = Convert.ToInt32(width * 0.3);
					break;
				case "lookbyaddress":
					if (!this.lvwList.Columns.ContainsKey("FileAs"))
					{
						this.lvwList.Columns.Add("FileAs", MyResource.GetString("Contact.Columns.FileAs"));
					}
					if (!this.lvwList.Columns.ContainsKey("HomeAddress"))
					{
						this.lvwList.Columns.Add("HomeAddress", MyResource.GetString("Contact.Columns.HomeAddress"));
					}
					if (!this.lvwList.Columns.ContainsKey("WorkAddress"))
					{
						this.lvwList.Columns.Add("WorkAddress", MyResource.GetString("Contact.Columns.BusinessAddress"));
					}
					if (!this.lvwList.Columns.ContainsKey("OtherAddress"))
					{
						this.lvwList.Columns.Add("OtherAddress", MyResource.GetString("Contact.Columns.OtherAddress"));
					}
					this.lvwList.Columns["FileAs"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["HomeAddress"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["WorkAddress"].Width = Convert.ToInt32(width * 0.25);
					this.lvwList.Columns["OtherAddress"].Width = Convert.ToInt32(width * 0.25);
					break;
				// Reached after the columns were already cleared, so an unknown name leaves the
				// list with no columns and skips AddItem.
				default:
					return;
			}
			// The single refill runs after any matched case, once the final column set is in
			// place.
			AddItem();
		}
		#endregion

		#region AddImage, Set Picture Event
		/// <summary>
		/// 添加图片
		/// </summary>
		private void picBoxPhoto_Click(object sender, EventArgs e)
		{
			// Clicking the photo loads the chosen file directly, with no edit dialog, unlike
			// AddImage. This path does not hide btnAddImage.
			OpenFileDialog of = new OpenFileDialog();
			// A single filter entry lists every accepted image extension, both as the label and as
			// the pattern.
			of.Filter = "image files(*.bmp;*.emf;*.ico;*.icon;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff;*.wmf)|*.bmp;*.emf;*.ico;*.icon;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff;*.wmf";
			if (DialogResult.OK == of.ShowDialog())
			{
				// Any failure while loading or thumbnailing is swallowed, leaving the previous
				// photo in place and UpdateBtnUI uncalled.
				try
				{//此处处理为最简单情况
					Image image = Image.FromFile(of.FileName);
					// The thumbnail is scaled to the picture box's current size, so a later resize
					// of picBoxPhoto does not rescale the stored image.
					picBoxPhoto.Image = ImageClass.GetThumbnail(image, picBoxPhoto.Width, picBoxPhoto.Height, false);
					// Every path in this file that changes the photo ends with UpdateBtnUI(false),
					// except the branches that set the image to null after editing.
					this.UpdateBtnUI(false);
				}
				catch
				{ }
			}
		}

		/// <summary>
		/// 添加图片
		/// </summary>
		private void btnAddImage_Click(object sender, EventArgs e)
		{
			this.AddImage();
		}

		/// <summary>
		/// 设置自定义图片
		/// </summary>
		private void picBoxPhoto_DoubleClick(object sender, EventArgs e)
		{
			EditImage();
		}

		/// <summary>
		/// 移除图片
		/// </summary>
		private void btnImgRemove_Click(object sender, EventArgs e)
		{
			// Acts only when a photo exists, and shows btnAddImage again so a new photo can be
			// added.
			if (picBoxPhoto.Image != null)
			{
				picBoxPhoto.Image = null;
				this.btnAddImage.Visible = true;
				this.UpdateBtnUI(false);
			}
		}

		/// <summary>
		/// 编辑自定义图片
		/// </summary>
		private void btnImgEdit_Click(object sender, EventArgs e)
		{
			EditImage();
		}

		/// <summary>
		/// 执行添加图片
		/// </summary>
		private void AddImage()
		{
			OpenFileDialog of = new OpenFileDialog();
			of.Filter = "image files(*.bmp;*.emf;*.ico;*.icon;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff;*.wmf)|*.bmp;*.emf;*.ico;*.icon;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff;*.wmf";
			// Limits the dialog to a single file, since only one photo is loaded.
			of.Multiselect = false;
			if (DialogResult.OK == of.ShowDialog())
			{
				ImageEditInterface iei = new ImageEditInterface();
				Image source;
				// If the chosen file cannot be read as an image, the method returns silently
				// without opening the editor.
				try
				{
					source = Image.FromFile(of.FileName);
				}
				catch
				{
					return;
				}
				// The editor's result is applied only when IsImageChange reports a change. If the
				// dialog closes without a change, picBoxPhoto keeps whatever it held before.
				Image image = iei.ShowEditForm(this, MyResource, source);
				if (iei.IsImageChange)
				{//图片有修改
					// A changed but null result clears the photo, yet leaves btnAddImage's
					// visibility and the UpdateBtnUI state as they were.
					if (image != null)
					{
						picBoxPhoto.Image = ImageClass.GetThumbnail(image, picBoxPhoto.Width, picBoxPhoto.Height, false);
						// The add button is hidden once a photo is shown; btnImgRemove_Click shows
						// it again.
						this.btnAddImage.Visible = false;
						this.UpdateBtnUI(false);
					}
					else
					{
						picBoxPhoto.Image = null;
					}
				}
			}
		}

		/// <summary>
		/// 编辑图片
		/// </summary>
		private void EditImage()
		{
			// Does nothing when no photo is shown. Both the double-click and the edit button route
			// here.
			if (picBoxPhoto.Image != null)
			{
				ImageEditInterface iei = new ImageEditInterface();
				// The editor receives the image held by picBoxPhoto, which is the thumbnail stored
				// earlier and not the full-size source file.
				Image image = iei.ShowEditForm(this, MyResource, picBoxPhoto.Image);
				if (iei.IsImageChange)
				{//图片有修改
					if (image != null)
					{
						// Uses the three-argument GetThumbnail overload, while AddImage and
						// picBoxPhoto_Click pass false explicitly as a fourth argument.
						picBoxPhoto.Image = ImageClass.GetThumbnail(image, picBoxPhoto.Width, picBoxPhoto.Height);
						this.btnAddImage.Visible = false;
						this.UpdateBtnUI(false);
					}
					else
					{
						picBoxPhoto.Image = null;
					}
				}
			}
		}
		#endregion

		#region Keyboard Event, select copy
		/// <summary>
		/// Mobile comboBox 键盘事件
		/// </summary>
		private void labelMobileTelephoneNumber_KeyDown(object sender, KeyEventArgs e)
		{
			// All four phone-field handlers delegate to KeyControl, so copy and paste behave the
			// same on each.
			this.KeyControl(sender, e);
		}
		/// <summary>
		/// Home comboBox 键盘事件
		/// </summary>
		private void labelHomeTelephoneNumber_KeyDown(object sender, KeyEventArgs e)
		{
			this.KeyControl(sender, e);
		}
		/// <summary>
		/// Business comboBox 键盘事件
		/// </summary>
		private void labelBusinessTelephoneNumber_KeyDown(object sender, KeyEventArgs e)
		{
			this.KeyControl(sender, e);
		}

		/// <summary>
		/// Assistant comboBox 键盘事件
		/// </summary>
		private void labelAssistantTelephoneNumber_KeyDown(object sender, KeyEventArgs e)
		{
			this.KeyControl(sender, e);
		}

		/// <summary>
		/// 键盘事件控制
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void KeyControl(object sender, KeyEventArgs e)
		{
			// Only ndTextn senders are handled; any other sender returns without effect.
			ndTextn nt = sender as ndTextn;
			if (nt == null)
			{
				return;
			}
			// Only Ctrl combinations are examined; every other key passes through untouched here.
			if (e.Control)
			{//Ctrl+C
				// Ctrl+C copies the control's whole Text, not a selection. Empty text is not
				// copied, so the clipboard keeps its previous contents.
				if (!String.IsNullOrEmpty(nt.Text) && e.KeyCode == Keys.C)
				{
					Clipboard.SetDataObject(nt.Text);
				}
				if (e.KeyCode == Keys.V)
				{
					// Paste takes only plain-text clipboard data; other formats are ignored.
					IDataObject iData = Clipboard.GetDataObject();
					if (iData.GetDataPresent(DataFormats.Text))
					{
						String s = (String)iData.GetData(DataFormats.Text);
						// Visual Basic's IsNumeric decides whether pasted text is accepted. For
						// example, "13800138000" replaces the field's whole Text, while "12a"
						// leaves it unchanged.
						if (Microsoft.VisualBasic.Information.IsNumeric(s))
						{
							nt.Text = s;
						}
					}
				}
			}
		}
		#endregion

		#region 选择控制

		/// <summary>
		/// 全选
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			// Selects every row one at a time, so each assignment can raise the list's
			// selection-change events.
			foreach (ListViewItem item in this.lvwList.Items)
			{
				item.Selected = true;
			}
		}

		/// <summary>
		/// 取消选择
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSelectNone_Click(object sender, EventArgs e)
		{
			// Clears the selection row by row, including rows that were not selected.
			foreach (ListViewItem item in this.lvwList.Items)
			{
				item.Selected = false;
			}
		}

		/// <summary>
		/// 反向选择
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSelectInv_Click(object sender, EventArgs e)
		{
			// Flips each row's state. With three rows where only the first is selected, the second
			// and third end up selected.
			foreach (ListViewItem item in this.lvwList.Items)
			{
				item.Selected = !item.Selected;
			}
		}
		#endregion

		/// <summary>
		/// When disposing, the components container is released before the base form is disposed. A
		/// null components is skipped.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
