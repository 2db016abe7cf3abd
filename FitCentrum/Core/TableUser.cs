/*
 * Connects the shared SingleUserList singleton to the TableProvider grid interface. Columns
 * defines seven text columns, SingleUserList.FillRows fills one positional row per user, and the
 * other members pass lookups, additions and removals to that singleton's list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
	public class TableUser : TableProvider
	{
		/// <summary>
		/// Builds new column objects on each call; the order of indexes 0 to 6 must match the value
		/// order in SingleUserList.FillRows, because rows are added as plain string arrays.
		/// </summary>
		public override DataGridViewColumn[] Columns()
		{
			//zobrazeno v gridu
			DataGridViewColumn[] ar = new DataGridViewColumn[7];

			DataGridViewColumn cId;
			cId = new DataGridViewTextBoxColumn();
			cId.DataPropertyName = "Id";
			cId.Name = "Id";
			cId.HeaderText = "Id";
			cId.Width = 30;
			ar[0] = cId;

			DataGridViewColumn cUserName;
			cUserName = new DataGridViewTextBoxColumn();
			cUserName.DataPropertyName = "userName";
			cUserName.Name = "userName";
			cUserName.HeaderText = "Uživatelské jméno";
			cUserName.Width = 100;
			ar[1] = cUserName;

			DataGridViewColumn cName;
			cName = new DataGridViewTextBoxColumn();
			cName.DataPropertyName = "Name";
			cName.Name = "Name";
			cName.HeaderText = "Jméno";
			cName.Width = 100;
			ar[2] = cName;

			DataGridViewColumn cSurname;
			cSurname = new DataGridViewTextBoxColumn();
			cSurname.DataPropertyName = "Surname";
			cSurname.Name = "Surname";
			cSurname.HeaderText = "Příjmení";
			cSurname.Width = 100;
			ar[3] = cSurname;

			DataGridViewColumn cMobilePhone;
			cMobilePhone = new DataGridViewTextBoxColumn();
			cMobilePhone.DataPropertyName = "mobilePhone";
			cMobilePhone.Name = "mobilePhone";
			cMobilePhone.HeaderText = "Telefon";
			cMobilePhone.Width = 100;
			ar[4] = cMobilePhone;

			DataGridViewColumn cEmail;
			cEmail = new DataGridViewTextBoxColumn();
			cEmail.DataPropertyName = "email";
			cEmail.Name = "email";
			cEmail.HeaderText = "email";
			cEmail.Width = 100;
			ar[5] = cEmail;

			DataGridViewColumn cNote;
			cNote = new DataGridViewTextBoxColumn();
			cNote.DataPropertyName = "note";
			cNote.Name = "note";
			cNote.HeaderText = "poznámka";
			cNote.Width = 100;
			ar[6] = cNote;

			return ar;

		}

		public override void FillRows(DataGridViewRowCollection rows)
		{
			SingleUserList.Instance.FillRows(rows);
		}

		/// <summary>
		/// Returns null when no user in the list has this id, since the indexer scans the list and
		/// falls through.
		/// </summary>
		public override StoreableEntity getEntity(int id)
		{
			return SingleUserList.Instance[id];
		}

		/// <summary>
		/// The cast throws InvalidCastException for a non-User entity; only the in-memory list
		/// changes here.
		/// </summary>
		public override void Add(StoreableEntity s)
		{
			SingleUserList.Instance.ListUser.Add((User)s);
		}

		/// <summary>
		/// Returns an empty string on success, else a message; a user named exactly "admin"
		/// (case-sensitive) is kept.
		/// </summary>
		public override string Remove(StoreableEntity s)
		{
			string retVal = "";
			if (((User)s).UserName == "admin")
			{
				retVal = "Uživatele 'admin' není možné smazat!";
			}

			if (retVal == "")
			{
				SingleUserList.Instance.ListUser.Remove((User)s);
			}

			return retVal;
		}

		public override StoreableEntity createEntity()
		{
			return new User();
		}

		/// <summary>
		/// Up and Down both return null, so no reordering happens for users.
		/// </summary>
		public override StoreableEntity Up(StoreableEntity s)
		{
			return null;
		}

		public override StoreableEntity Down(StoreableEntity s)
		{
			return null;
		}
	}//class
}
