/*
 * Exports a list of universal-card records to an Excel workbook or a GB2312 text file that the
 * user picks. The list-taking constructor stores the cards and a default file name. btnPath_Click
 * picks the target file. btnOK_Click checks the path and extension, asks frmSelOutputDataField
 * which columns to include, copies its choices into the boolean fields, and then calls
 * ExportExcelUseSql or ExportTxt. setOutputDataTitle turns those flags into an ordered column list
 * and SQL headers, and GetColumnsValue emits one row's values in the same order, so the two must
 * change together. ExportExcelUseSql writes rows through the Jet OLE DB provider and then uses
 * Excel automation to set an open password when one is given.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel=Microsoft.Office.Interop.Excel;
using AUSClient;
using ESalesClient.ClientFacadeLib;
namespace EsalesClient.ManageUniversalCard
{
	/// <summary>
	/// frmInputDataToExcel 的摘要说明。
	/// </summary>
	public class frmInputDataToExcel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stem of the suggested file name, set only by the list-taking constructor; with the
		/// parameterless constructor it stays null, so the dialog suggests just ".xls" or ".txt".
		/// </summary>
		private string name;
		/// <summary>
		/// Cards to export, in output row order; it starts empty, so an export without a supplied
		/// list writes only the header.
		/// </summary>
		private AUSClientFacadeList<ESalesClient.ClientFacadeLib.UniversalCard_LFacade> _currList= new AUSClientFacadeList<ESalesClient.ClientFacadeLib.UniversalCard_LFacade>();
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txbPath;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Button btnPath;
		private System.Windows.Forms.ComboBox cmbInputType;
		private System.Windows.Forms.Label lblInputType;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Column choices copied from frmSelOutputDataField in btnOK_Click; setOutputDataTitle,
		/// GetColumnsValue and ExportTxt all test them in the same fixed order.
		/// </summary>
		private bool SNO=false;
		private bool CardNO=false;
		private bool CardPWD=false;
		private bool IssuerOrg=false;
		private bool SalesArea=false;
		private bool SalesOrg=false;
		private bool FaceMoney=false;
		private bool IssuerTime=false;
		private bool ExpiredTime=false;
		/// <summary>
		/// Open password for the workbook, overwritten from the field dialog before every export;
		/// an empty value makes ExportExcelUseSql skip protection.
		/// </summary>
		private string OPenXlsPWD="<xls-password>";
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private bool IsChkCardType=false;
		/// <summary>
		/// setOutputDataTitle appends the chosen columns to these builders, so ExportExcelUseSql
		/// starts them afresh before each export.
		/// </summary>
		System.Text.StringBuilder stCreateTable=new System.Text.StringBuilder("create table Sheet1(");
		System.Text.StringBuilder stInsertData=new System.Text.StringBuilder("insert into Sheet1(");
		/// <summary>
		/// Holds the values clause of a single INSERT; it is cleared at the start of each row.
		/// </summary>
		System.Text.StringBuilder sbInsertValues=new System.Text.StringBuilder();
		/// <summary>
		/// Target file, set by the save dialog and then re-read from the text box in btnOK_Click,
		/// so typed edits win.
		/// </summary>
		public string Path="";
		public frmInputDataToExcel()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		public frmInputDataToExcel(AUSClientFacadeList<ESalesClient.ClientFacadeLib.UniversalCard_LFacade> currList)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Every export method reads this list.
			this._currList=currList;
			// The default file name is the short date plus a random number below 10000, e.g.
			// "2024-1-5-4821"; the short date format depends on the user's culture, and its
			// slashes become dashes so the name points into no folder.
			this.name=DateTime.Now.ToShortDateString().Replace("/","-")+"-"+new Random(DateTime.Now.Millisecond).Next(10000).ToString();
		}



		private void frmInputDataToExcel_Load(object sender, System.EventArgs e)
		{
			// Index 0 is the Excel item and 1 the text item, matching the order of the combo's
			// items; selecting one here keeps btnPath_Click and btnOK_Click from seeing -1.
			this.cmbInputType.SelectedIndex=0;
		}
		#region 导出数据
		private void btnPath_Click(object sender, System.EventArgs e)
		{
			// The combo is a drop-down list with two items, so one of these branches always sets
			// the file name and filter.
			if(this.cmbInputType.SelectedIndex==0)
			{
				this.saveFileDialog1.FileName=this.name+".xls";
				this.saveFileDialog1.Filter="*.xls|*.xls";
			}
			else if(this.cmbInputType.SelectedIndex==1)
			{
				this.saveFileDialog1.FileName=this.name+".txt";
				this.saveFileDialog1.Filter="*.txt|*.txt";
			}
			if(this.saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
				this.Path=this.saveFileDialog1.FileName;
				this.txbPath.Text=this.Path.Trim();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Appends the chosen columns in a fixed order, each followed by a comma. For example, with
		/// CardNO and FaceMoney chosen, the list becomes 卡号, 面值, 卡种类 and the create text ends with
		/// "卡号 varchar,面值 varchar,卡种类 varchar,". The caller must strip the trailing comma.
		/// </summary>
		private void setOutputDataTitle(IList listTitle)
		{
			if(this.SNO==true){
				listTitle.Add("序列号");
				this.stCreateTable.Append("序列号 varchar,");
				this.stInsertData.Append("序列号,");
			}
			if(this.CardNO==true){
				listTitle.Add("卡号");
				this.stCreateTable.Append("卡号 varchar,");
				this.stInsertData.Append("卡号,");
			}
			if(this.CardPWD==true){
				listTitle.Add("卡密");
				this.stCreateTable.Append("卡密 varchar,");
				this.stInsertData.Append("卡密,");
			}
			if(this.IssuerOrg==true){
				listTitle.Add("发行商");
				this.stCreateTable.Append("发行商 varchar,");
				this.stInsertData.Append("发行商,");
			}
			if(this.SalesArea==true){
				listTitle.Add("销售地区");
				this.stCreateTable.Append("销售地区 varchar,");
				this.stInsertData.Append("销售地区,");
			}
			if(this.SalesOrg==true){
				listTitle.Add("销售商");
				this.stCreateTable.Append("销售商 varchar,");
				this.stInsertData.Append("销售商,");
			}
			if(this.FaceMoney==true){
				listTitle.Add("面值");
				this.stCreateTable.Append("面值 varchar,");
				this.stInsertData.Append("面值,");
			}
			if(this.IssuerTime==true){
				listTitle.Add("发行时间");
				this.stCreateTable.Append("发行时间 varchar,");
				this.stInsertData.Append("发行时间,");
			}
			if(this.ExpiredTime==true){
				listTitle.Add("过期时间");
				this.stCreateTable.Append("过期时间 varchar,");
				this.stInsertData.Append("过期时间,");
			}
			if(this.IsChkCardType==true){
				listTitle.Add("卡类型");
				this.stCreateTable.Append("卡类型 varchar,");
				this.stInsertData.Append("卡类型,");
			}
			// The card-kind column is added unconditionally, so the column list is never empty and
			// the trailing comma always exists to be removed.
			listTitle.Add("卡种类");
			this.stCreateTable.Append("卡种类 varchar,");
			this.stInsertData.Append("卡种类,");
		
		}
		private void ExportExcelUseSql()
		{
			// The panel is disabled so the buttons cannot start a second export while rows are
			// being inserted.
			this.Cursor=Cursors.WaitCursor;
			this.panel1.Enabled=false;
			OleDbConnection con=null;
			try
			{
				this.stCreateTable=new System.Text.StringBuilder("create table Sheet1(");
				this.stInsertData=new System.Text.StringBuilder("insert into Sheet1(");
				IList INames = new ArrayList();
				setOutputDataTitle(INames);
				string fileName = this.Path;
				OleDbParameter[] param = new OleDbParameter[2];    
				
				// The Jet provider with Excel 8.0 treats the .xls file as a database, so "create table
				// Sheet1" makes the worksheet and its header row and each INSERT appends one data row.
				// An existing file, whose overwrite the save dialog confirmed, already holds Sheet1,
				// so it is deleted first.
				if(File.Exists(fileName))
				{
					File.Delete(fileName);
				}
				string strSql = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + ";Extended Properties=Excel 8.0;"; 						
				con=new OleDbConnection(strSql); 
				OleDbCommand cmd=new OleDbCommand();
				cmd.Connection=con;
				con.Open();
				// Replaces the trailing comma with the closing parenthesis, e.g. "...卡种类 varchar,"
				// becomes "...卡种类 varchar)".
				this.stCreateTable.Remove(this.stCreateTable.Length-1,1);
				this.stCreateTable.Append(")");
				this.stInsertData.Remove(stInsertData.Length-1,1);
				this.stInsertData.Append(")");
				cmd.CommandText=this.stCreateTable.ToString();
				cmd.ExecuteNonQuery();
				// Each card becomes one INSERT, executed in list order, so the sheet rows follow
				// the list.
				for(int i=0;i<this._currList.Count;i++)
				{
					sbInsertValues.Remove(0,sbInsertValues.Length);
					this.sbInsertValues.Append(" values(");
					GetColumnsValue(this._currList[i]);
					// Same trailing-comma trim as for the column list, e.g. " values('A1','50',"
					// becomes " values('A1','50')".
					this.sbInsertValues.Remove(this.sbInsertValues.Length-1,1);
					this.sbInsertValues.Append(")");
					cmd.CommandText="";
					cmd.CommandText=this.stInsertData.ToString()+this.sbInsertValues.ToString();
					cmd.ExecuteNonQuery();
					// Lets the window repaint during a long export; the disabled panel blocks
					// re-entry.
					Application.DoEvents();
				}		
				// The connection is closed before Excel opens the same file to set the password.
				con.Close();
				// Jet cannot protect a workbook, so Excel sets the open password from the field
				// dialog on the saved file.
				if(this.OPenXlsPWD!="")
				{
					// The workbook is opened, given the password, saved in place and closed, and
					// then the Excel process is quit.
					Excel.Application myExcel=new Excel.ApplicationClass();
					object missing = System.Reflection.Missing.Value; 
					Excel.Workbook workBook=myExcel.Workbooks.Open(this.Path);
					workBook.Password=this.OPenXlsPWD;
					workBook.Save();
					workBook.Close(missing,missing,missing);
					myExcel.Quit();
				}
			}
			finally
			{
				// On an error the connection is released and the form made usable again; the
				// message is shown by btnOK_Click.
				if(con!=null)
				{
					con.Close();
				}
				this.panel1.Enabled=true;
				this.Cursor=Cursors.Default;	
			}
	
		}
		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText(object value)
		{
			// For example, O'Neil becomes O''Neil, so the quote no longer ends the SQL literal;
			// null yields an empty string.
			return value==null?"":value.ToString().Replace("'","''");
		}
		/// <summary>
		/// 取卡的属性值，并格式化成SQL格式
		/// </summary>
		/// <param name="uni"></param>
		/// <returns></returns>
		private void GetColumnsValue(UniversalCard_LFacade uni)
		{
			if(this.SNO==true){
				this.sbInsertValues.Append("'"+SqlText(uni.SNo)+"',");
			}
			if(this.CardNO==true){
				this.sbInsertValues.Append("'"+SqlText(uni.CardNo)+"',");
			}
			if(this.CardPWD==true){
				this.sbInsertValues.Append("'"+SqlText(uni.CardPasswordDecrypt)+"',");
			}
			if(this.IssuerOrg==true){
				this.sbInsertValues.Append("'"+SqlText(uni.IssuerName)+"',");
			}
			if(this.SalesArea==true){
				this.sbInsertValues.Append("'"+SqlText(uni.SaleAreaName)+"',");
			}
			if(this.SalesOrg==true){
				this.sbInsertValues.Append("'"+SqlText(uni.OrdererName)+"',");
			}
			if(this.FaceMoney==true){
				// Face value and dates are written without SqlText and in the current culture's
				// format.
				this.sbInsertValues.Append("'"+uni.ParValue.ToString()+"',");
			}
			if(this.IssuerTime==true){
				this.sbInsertValues.Append("'"+uni.IssuedTime.ToShortDateString()+"',");
			}
			if(this.ExpiredTime==true){
				// A card with no expiry gets an empty string in that column.
				this.sbInsertValues.Append("'"+(uni.ExpiredTime.HasValue?uni.ExpiredTime.Value.ToShortDateString():"")+"',");
			}
			if(this.IsChkCardType==true){
				this.sbInsertValues.Append("'"+SqlText(uni.CardTypeName)+"',");
			}
			this.sbInsertValues.Append("'"+SqlText(uni.ReadCardTypeName)+"',");
		}
		
		/// <summary>
		/// Builds a sheet through Excel automation: a title merged over A1:D1 in row 1, grey bold
		/// headers in row 2, and card n (from 0) in row n+3, with cells formatted as text and 20
		/// wide. It then saves to Path with OPenXlsPWD as the password.
		/// </summary>
		protected void ExportExcel()
		{
			Excel.Application myExcel=new Excel.ApplicationClass();
			object missing = System.Reflection.Missing.Value; 
			Excel.Workbooks workBooks = myExcel.Workbooks;             
            //打开一个EXCEL文件    
            Excel.Workbook workBook = workBooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);             
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Worksheets[1];              
			//设置单元格格式
			Excel.Range rg=myExcel.get_Range(myExcel.Cells[1, 1], myExcel.Cells[3, 3]);
			string strTitle="一卡通列表";
			rg=workSheet.get_Range("A1","D1");
			rg.Merge(0);
			rg.HorizontalAlignment=Excel.XlHAlign.xlHAlignCenter;
			workSheet.Cells[1,1]=strTitle;	
			IList INames=new ArrayList();
			setOutputDataTitle(INames);
			//填充EXCEL标题				
			int n=0;
			for(n=0;n<INames.Count;n++)
			{
				workSheet.Cells[2,n+1]=INames[n];
				rg =(Excel.Range) workSheet.Cells[2,n+1];
				rg.Interior.ColorIndex=15;
				rg.Font.Bold=true;
			}
            
			int n1=0;
			foreach(UniversalCard_LFacade uni in this._currList)
			{
				n=0;
				for(n=0;n<INames.Count;n++)
				{					
					rg=(Excel.Range)workSheet.Cells[n1+3,n+1];
					rg.ColumnWidth=20;		
					rg.NumberFormat="@";
					switch(INames[n].ToString())
					{
						case "序列号":
							workSheet.Cells[n1+3,n+1]=uni.SNo;
							break;
						case "卡号":
							workSheet.Cells[n1+3,n+1]=uni.CardNo;
							break;
						case "卡密":
							workSheet.Cells[n1+3,n+1]=uni.CardPsw;
							break;
						case "发行商":
							workSheet.Cells[n1+3,n+1]=uni.IssuerName;
							break;
						case "销售地区":
							workSheet.Cells[n1+3,n+1]=uni.SaleAreaName;
							break;
						case "销售商":
							workSheet.Cells[n1+3,n+1]=uni.OrdererName;
							break;
						case "面值":
							workSheet.Cells[n1+3,n+1]=uni.ParValue;
							break;
						case "发行时间":
							workSheet.Cells[n1+3,n+1]=uni.IssuedTime;
							break;
						case "过期时间":
							workSheet.Cells[n1+3,n+1]=uni.ExpiredTime;
							break;
						case "卡类型":
							workSheet.Cells[n1+3,n+1]=uni.CardTypeName;
							break;
					}
				}
				n1++;
			}
			workSheet.SaveAs(this.Path,missing,this.OPenXlsPWD,missing,
				missing,missing,missing,missing,missing,missing);	
			workBook.Close(missing,missing,missing);	
			myExcel.Quit() ;
		}
		/// <summary>
		/// Writes a GB2312-encoded text file, replacing any existing file. The title line comes
		/// first, then one header line with each label padded by fixed spaces, then one line per
		/// card whose values are each followed by a fixed run of spaces.
		/// </summary>
		private void ExportTxt()
		{
			FileStream aFile = new FileStream(this.Path, FileMode.Create,FileAccess.Write);
			StreamWriter sw = new StreamWriter(aFile,System.Text.Encoding.GetEncoding("gb2312"));			
			sw.WriteLine("           \"一卡通列表\"");
			IList INames=new ArrayList();
			setOutputDataTitle(INames);	
			int n=0;
			for(n=0;n<INames.Count;n++)
			{
				// Labels come from setOutputDataTitle, so this matches the same chosen columns and
				// order as the data loop below.
				switch(INames[n].ToString().Trim())
				{
					case "序列号":
						sw.Write(" "+"序列号                ");
						break;
					case "卡号":
						sw.Write("卡号            ");
						break;
					case "卡密":
						sw.Write("卡密                ");
						break;
					case "发行商":
						sw.Write("发行商          ");
						break;
					case "销售地区":
						sw.Write("销售地区    ");
						break;
					case "销售商":
						sw.Write("销售商          ");
						break;
					case "面值":
						sw.Write("面值     ");
						break;
					case "发行时间":
						sw.Write("发行时间      ");
						break;
					case "过期时间":
						sw.Write("过期时间       ");
						break;
					case "卡类型":
						sw.Write("卡类型       ");
						break;
					case "卡种类":
						sw.Write("卡种类        ");
						break;
				}		
			}
			sw.WriteLine("");
			foreach(UniversalCard_LFacade uni in this._currList)
			{
				n=0;
				for(n=0;n<INames.Count;n++)
				{
					switch(INames[n].ToString().Trim())
					{
						case "序列号":
							sw.Write(" "+uni.SNo+"    ");
							break;
						case "卡号":
							sw.Write(uni.CardNo+"    ");
							break;
						case "卡密":
							sw.Write(uni.CardPsw+"    ");
							break;
						case "发行商":
							sw.Write(uni.IssuerName+"    ");
							break;
						case "销售地区":
							sw.Write(uni.SaleAreaName+"    ");
							break;
						case "销售商":
							sw.Write(uni.OrdererName+"    ");
							break;
						case "面值":
							sw.Write(uni.ParValue.ToString()+"    ");
							break;
						case "发行时间":
							sw.Write(uni.IssuedTime.ToShortDateString()+"    ");
							break;
						case "过期时间":
							// ExpiredTime is nullable; a card without one gets only the separator
							// spaces, keeping later columns in place.
							if(uni.ExpiredTime!=null)
							{
								sw.Write(uni.ExpiredTime.Value.ToShortDateString()+"       ");
							}
							else
							{
								sw.Write("       ");
							}
							break;
						case "卡类型":
							sw.Write(uni.CardTypeName+"   ");
							break;
						case "卡种类":
							sw.Write(uni.ReadCardTypeName+"    ");
							break;
					}		
				}
				sw.WriteLine("");
			}
			// Closing the writer flushes the buffered text to disk.
			sw.Close();
		}
		#endregion
		/// <summary>
		/// Validates the target and runs the export. Any exception from the field dialog or an
		/// export is caught below and shown as a message, and the form stays open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(this.txbPath.Text.Trim()=="")
			{
				System.Windows.Forms.MessageBox.Show("没指定存放路径，请指定路径","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			else
			{	
				this.Path=this.txbPath.Text.Trim();
				// Requires a drive letter with a colon, or a \\server share, followed by a
				// backslash and a word character. "C:\data\a.xls" passes, while "a.xls" and
				// "\data\a.xls" fail.
				bool isMatched=System.Text.RegularExpressions.Regex.IsMatch(Path,@"^(([a-zA-Z]:)|(\\{2}\w+)\$?)(\\(\w[\w]*))");
				if(!isMatched)
				{
					System.Windows.Forms.MessageBox.Show("输入的不是路径，请用选择路径的方式.");	
				}
				else
				{
					// The regex ensures at least four characters (e.g. "C:\a"), so this substring
					// cannot go out of range. The comparison is case-sensitive, so "a.XLS" is
					// refused.
					string	FileType=Path.Substring(Path.Length-4,4);
					try
					{
						if(this.cmbInputType.SelectedIndex==0)
						{
							if(FileType!=".xls")
							{
								System.Windows.Forms.MessageBox.Show("导出类型与存放的文件的类型不一致，请用选择的方式选择路径。");	
								return;
							}
							frmSelOutputDataField frmSelOutputDataField1=new frmSelOutputDataField();
							if(frmSelOutputDataField1.ShowDialog()==DialogResult.OK)
							{
								this.SNO=frmSelOutputDataField1.SNO;
								this.CardNO=frmSelOutputDataField1.CardNO;
								this.CardPWD=frmSelOutputDataField1.CardPWD;
								this.IssuerOrg=frmSelOutputDataField1.IssuerOrg;
								this.SalesArea=frmSelOutputDataField1.SalesArea;
								this.SalesOrg=frmSelOutputDataField1.SalesOrg;
								this.FaceMoney=frmSelOutputDataField1.FaceMoney;
								this.IssuerTime=frmSelOutputDataField1.IssuerTime;
								this.ExpiredTime=frmSelOutputDataField1.ExpiredTime;
								this.OPenXlsPWD=frmSelOutputDataField1.OPenXlsPWD;
								this.IsChkCardType=frmSelOutputDataField1.IsChkCardType;
								// Only the Excel export asks for this confirmation; the user may
								// still cancel after choosing fields.
								DialogResult DR=System.Windows.Forms.MessageBox.Show("导出数据需要较长时间，是否继续导出!","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk);
								if(DR==DialogResult.Cancel)
								{
									return;
								}
								this.ExportExcelUseSql();
								// Setting DialogResult closes the modal form with OK once the
								// export has finished without an exception.
								this.DialogResult=DialogResult.OK;
							}
						}
						else if(this.cmbInputType.SelectedIndex==1)
						{
							if(FileType!=".txt")
							{
								System.Windows.Forms.MessageBox.Show("导出类型与存放的文件的类型不一致，请用选择的方式选择路径。");	
								return;
							}
							frmSelOutputDataField frmSelOutputDataField1=new frmSelOutputDataField(true);
							if(frmSelOutputDataField1.ShowDialog()==DialogResult.OK)
							{
								this.SNO=frmSelOutputDataField1.SNO;
								this.CardNO=frmSelOutputDataField1.CardNO;
								this.CardPWD=frmSelOutputDataField1.CardPWD;
								this.IssuerOrg=frmSelOutputDataField1.IssuerOrg;
								this.SalesArea=frmSelOutputDataField1.SalesArea;
								this.SalesOrg=frmSelOutputDataField1.SalesOrg;
								this.FaceMoney=frmSelOutputDataField1.FaceMoney;
								this.IssuerTime=frmSelOutputDataField1.IssuerTime;
								this.ExpiredTime=frmSelOutputDataField1.ExpiredTime;
								this.OPenXlsPWD=frmSelOutputDataField1.OPenXlsPWD;
								this.IsChkCardType=frmSelOutputDataField1.IsChkCardType;
								this.ExportTxt();
								this.DialogResult=DialogResult.OK;
							}
						}
					}
					catch(Exception ex)
					{
						// A failed Excel export has already restored the cursor and panel in
						// ExportExcelUseSql's finally block, so only the message remains to be
						// shown.
						System.Windows.Forms.MessageBox.Show(ex.Message);	
					}
				}
			}
		}


		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.cmbInputType = new System.Windows.Forms.ComboBox();
			this.lblInputType = new System.Windows.Forms.Label();
			this.btnPath = new System.Windows.Forms.Button();
			this.txbPath = new System.Windows.Forms.TextBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.cmbInputType);
			this.panel1.Controls.Add(this.lblInputType);
			this.panel1.Controls.Add(this.btnPath);
			this.panel1.Controls.Add(this.txbPath);
			this.panel1.Controls.Add(this.lblPath);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(440, 273);
			this.panel1.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(280, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(48, 192);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// cmbInputType
			// 
			this.cmbInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInputType.FormattingEnabled = true;
			this.cmbInputType.Items.AddRange(new object[] {
            "Excel文件(*.xls)",
            "文本文件(*.txt)"});
			this.cmbInputType.Location = new System.Drawing.Point(81, 44);
			this.cmbInputType.Name = "cmbInputType";
			this.cmbInputType.Size = new System.Drawing.Size(283, 20);
			this.cmbInputType.TabIndex = 4;
			// 
			// lblInputType
			// 
			this.lblInputType.AutoSize = true;
			this.lblInputType.Location = new System.Drawing.Point(22, 52);
			this.lblInputType.Name = "lblInputType";
			this.lblInputType.Size = new System.Drawing.Size(53, 12);
			this.lblInputType.TabIndex = 3;
			this.lblInputType.Text = "导出类型";
			// 
			// btnPath
			// 
			this.btnPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPath.Location = new System.Drawing.Point(366, 100);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(46, 23);
			this.btnPath.TabIndex = 2;
			this.btnPath.Text = "...";
			this.btnPath.UseVisualStyleBackColor = true;
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// txbPath
			// 
			this.txbPath.Location = new System.Drawing.Point(81, 102);
			this.txbPath.Name = "txbPath";
			this.txbPath.Size = new System.Drawing.Size(283, 21);
			this.txbPath.TabIndex = 1;
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.Location = new System.Drawing.Point(46, 105);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(29, 12);
			this.lblPath.TabIndex = 0;
			this.lblPath.Text = "路径";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.InitialDirectory = "C:\\Documents and Settings\\Administrator\\My Documents";
			this.saveFileDialog1.Title = "导出数据";
			// 
			// frmInputDataToExcel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 273);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputDataToExcel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "导出一卡通列表";
			this.Load += new System.EventHandler(this.frmInputDataToExcel_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
