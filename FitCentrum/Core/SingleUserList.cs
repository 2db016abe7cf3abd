using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Scimore.Data;

namespace FitCentrum.Core
{
	/// <summary>
	/// Singleton
	/// </summary>
	[DBTable("AppUser")]
	public sealed class SingleUserList : StoreableEntityList
	{
		//singleton
		private static volatile SingleUserList instance;
		private static object syncRoot = new Object();

		//seznam uzivatelu
		private List<User> listUser;

		/// <summary>
		/// seznam uzivatelu
		/// </summary>
		public List<User> ListUser
		{
			get { return listUser; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public SingleUserList()
			: base(true)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="where"></param>
		public SingleUserList(string where)
			: base(where)
		{
		}

		/// <summary>
		/// singleton
		/// </summary>
		public static SingleUserList Instance
		{
			get
			{
				// Double-checked locking: the volatile field keeps a second thread from seeing a
				// half-built instance, and the second null test inside the lock stops two threads
				// from both creating one.
				if (instance == null)
				{	//klic pro syncro
					lock (syncRoot)
					{	//znova
						if (instance == null)
						{
							instance = new SingleUserList();
						}
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// where se automaticky klada z IDs (StoreableEntityList)
		/// </summary>
		internal override void ConvertToChild()
		{
			// Each entity row is rebuilt as a User by ID, so the list order is the order
			// entityList was loaded in.
			listUser = new List<User>();

			foreach (StoreableEntity o in entityList)
			{
				User user = new User(o.EntityID);
				listUser.Add(user);
			}
		}

		/// <summary>
		/// vraci uzivatele podle id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public User this[int id]
		{
			get
			{
				// Linear search by EntityID; returns null for an unknown ID, which callers must
				// handle.
				foreach (User tmp in listUser)
				{
					if (id == tmp.EntityID)
					{
						return tmp;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// naplni grid. metoda je zde, jelikož je závislá na tomto protřídění listu.
		/// </summary>
		/// <param name="rows"></param>
		public override void FillRows(DataGridViewRowCollection rows)
		{
			rows.Clear();
			foreach (User s in listUser)
			{
				// The order of these values must match the column order built in
				// TableUser.Columns.
				String[] ss = { s.EntityID.ToString(),
								s.UserName,
								s.Name,
								s.Surname,
								s.MobileNumber,
								s.Email ,
								s.Note };
				rows.Add(ss);
			}
		}

		public override void DeleteForein(string columnName, int value)
		{
		}
	}//class
}
