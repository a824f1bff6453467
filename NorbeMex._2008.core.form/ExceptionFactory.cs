/*
 * Builds an ExistSameNodeException whose message says a group, site, bank or date could not be
 * created, changed or added because an equal one already exists. Each method picks an action text
 * and a duplicate text from the application resources by DataType and joins them with a blank
 * line. The exception is returned, not thrown.
 */
using System.Text;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.form;

namespace NorbeMex._2008.core.form
{
	class ExceptionFactory
	{
		/// <summary>
		/// Only project, site and bank have texts here; any other value, DATE included, goes to the
		/// default case and yields an exception with an empty message.
		/// </summary>
		public static ExistSameNodeException createCreateException(DataType dataType)
		{
			StringBuilder sb = new StringBuilder();

			switch(dataType)
			{
				case DataType.PROJECT:
					sb.Append(Properties.Resources.CannotCreateGroupString);
					// The first AppendLine ends the action sentence and the second adds an empty
					// line, so the message reads as two paragraphs; every case below keeps this
					// layout.
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameGroupExceptionString);
					break;
				case DataType.SITE:
					sb.Append(Properties.Resources.CannotCreateSiteString);
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameSiteExceptionString);
					break;
				case DataType.BANK:
					sb.Append(Properties.Resources.CannotCreateBankString);
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameBankExceptionString);
					break;
				default:
					break;
			}


			// A new exception is made on each call, carrying whatever text the switch built.
			return new ExistSameNodeException(sb.ToString());
		}

		/// <summary>
		/// Changing also covers DATE, and the PROJECT case uses the group texts.
		/// </summary>
		public static ExistSameNodeException createModifyException(DataType dataType)
		{
			StringBuilder sb = new StringBuilder();

			switch (dataType)
			{
				case DataType.PROJECT:
					sb.Append(Properties.Resources.CannotChangeGroupString);
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameGroupExceptionString);
					break;
				case DataType.SITE:
					sb.Append(Properties.Resources.CannotChangeSiteString);
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameSiteExceptionString);
					break;
				case DataType.BANK:
					sb.Append(Properties.Resources.CannotChangeBankString);
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameBankExceptionString);
					break;
                case DataType.DATE:
                    sb.Append(Properties.Resources.CannotChangeDateString);
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.Append(Properties.Resources.SameDateExceptionString);
                    break;
				default:
					break;
			}

			return new ExistSameNodeException(sb.ToString());
		}

		/// <summary>
		/// Same four cases as changing, with the add texts; the duplicate texts are shared by all
		/// three methods.
		/// </summary>
		public static ExistSameNodeException createAddException(DataType dataType)
		{
			StringBuilder sb = new StringBuilder();

			switch (dataType)
			{
				case DataType.PROJECT:
					sb.Append(Properties.Resources.CannotAddGroupString);
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameGroupExceptionString);
					break;
				case DataType.SITE:
					sb.Append(Properties.Resources.CannotAddSiteString);
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameSiteExceptionString);
					break;
				case DataType.BANK:
					sb.Append(Properties.Resources.CannotAddBankString);
					sb.AppendLine();
					sb.AppendLine();
					sb.Append(Properties.Resources.SameBankExceptionString);
					break;
                case DataType.DATE:
                    sb.Append(Properties.Resources.CannotAddDateString);
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.Append(Properties.Resources.SameDateExceptionString);
                    break;
				default:
					break;
			}

			return new ExistSameNodeException(sb.ToString());
		}
	}
}
