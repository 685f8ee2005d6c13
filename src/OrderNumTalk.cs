/// <summary>
/// The number on the order ticket; it is written, shown and hidden just like the bag's, and its
/// parent slides through its BagTalk.
/// </summary>
public class OrderNumTalk : BagNumTalk {
}
