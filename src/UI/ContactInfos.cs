/// <summary>
/// Les coordonnées d'un service
/// </summary>
public class ContactInfos
{
    /// <summary>
    /// Any field may be null or empty; InfosServiceBloc hides the line of each such field.
    /// </summary>
    public ContactInfos(string pAddress, string pMail, string pWeb, string pPhone)
    {
        Address = pAddress;
        Mail = pMail;
        Web = pWeb;
        Phone = pPhone;
    }

    public string Address { get; private set; }
    public string Mail { get; private set; }
    public string Web { get; private set; }
    public string Phone { get; private set; }
}
