/*
 * Declares only delegate types: generic setters, two mail handlers, and an untyped getter
 * returning object.
 */
using Evolution.Models;
using Evolution.Observer;
using UnityEngine;

namespace Evolution.Managers
{
	public delegate void SetterDelegate<T>(T obj);
	public delegate void MailHandler(Mail inMail);
	public delegate void MailHandler<T>(Mail inMail);
	public delegate object GetterDelegate();
}
