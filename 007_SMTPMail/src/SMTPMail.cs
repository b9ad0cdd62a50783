/*
 * Sends one email through System.Web.Mail from values set beforehand by write-only properties;
 * SendMail catches every exception and appends its text to the string ErrorMessage returns.
 */
using System;
using System.Web.Mail;

namespace SMTPMail
{
	public class SMTPMail
	{
		private string _errmsg="";
		private string _MailData="";
		private string _MailFrom="";
		private string _MailTo="";
		private string _SmtpServer="127.0.0.1";
		private string _Subject="";

		public void SendMail()
		{
			//初始化
			MailMessage mail=new MailMessage();
			try
			{
				//设置邮件的各个属性
				mail.Body=this._MailData;
				mail.To=this._MailTo;
				mail.From=this._MailFrom;
				mail.Subject=this._Subject;

				//邮件服务器
				System.Web.Mail.SmtpMail.SmtpServer=this._SmtpServer;
				//发送邮件
				System.Web.Mail.SmtpMail.Send(mail);
			}
			catch(Exception err)
			{//捕获异常，将错误信息放入属性方便程序访问
				// Errors accumulate across calls and are never cleared, so ErrorMessage may still
				// hold an earlier failure.
				this._errmsg=this._errmsg+err.Message +"  "+ err.StackTrace;
			}
		}

		public string ErrorMessage
		{//用于获取出现的异常
			get { return this._errmsg; }
		}

		public string MailData
		{//用于设置邮件的信息
			set { _MailData=value; }
		}
		public string MailFrom
		{//用于设置来自哪个邮件
			set { _MailFrom=value; }
		}
		public string MailTo
		{//用于邮件要发送给谁
			set { _MailTo=value; }
		}
		public string SmtpServer
		{//设置邮件服务器
			set { _SmtpServer=value; }
		}
		public string Subject
		{//设定邮件主题
			set { _Subject=value; }
		}
	}
}
