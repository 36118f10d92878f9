using System;
using System.IO;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.CommFrom;
using Com.TELMEBEX.AppCode.NewSys;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.Forms.NewSys
{
	partial class FormEditNew
	{
		/// <summary>
		/// 由调用方设置；"2"、"3" 时所有字段成对排列。
		/// </summary>
		public string editMode = "";
		private CommonSet CommonSet = new CommonSet();

		private Control FindControl(string name, Control parent)
		{
			Control[] found = parent.Controls.Find(name, true);
			return (found.Length > 0) ? found[0] : null;
		}

		/// <summary>
		/// 读程序目录下 INI 文件中 key 的值；没有该文件或该键时返回 "False"。
		/// </summary>
		private string ReadIniValue(string key, string file)
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.TrimStart('\\'));
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					if (line.Trim().StartsWith(key + "="))
						return line.Trim().Substring(key.Length + 1).Trim();
				}
			}
			return "False";
		}

		private string ReadIniSetting(string key, string file)
		{
			return this.ReadIniValue(key, file);
		}

		/// <summary>
		/// 取回各录入控件的值并保存到字段所在的表；失败时提示并返回 false。
		/// </summary>
		private bool SaveObject(string mode, string title)
		{
			foreach (ColumnEntity entity in this.listCFInitial)
			{
				Control input = this.FindControl(entity.ColumnComName, this.panel1);
				if (input != null)
					entity.ColumnValue = input.Text;
			}
			if (new NewService().SaveData_NewEntity(this.listCFInitial, this.listCFInitial[0].Datatable, title, act))
				return true;
			MessageBox.Show("保存失败！", title);
			return false;
		}
	}
}
