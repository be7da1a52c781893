/*
 * Holds one showroom address as eight string properties, each passing straight through to its own
 * private field with no validation, trimming or parsing, so every value keeps exactly the form the
 * caller assigned.
 */
namespace Obsalin
{
  public class IndonetworkShowroomAddress
  {
    /// <summary>
    /// Kept as a string rather than a number, so a code written with a leading zero, such as
    /// 012345, keeps that zero.
    /// </summary>
    private string pincodeValue;
    private string addressLine1Value;
    private string addressLine2Value;
    private string localityValue;
    private string cityValue;
    private string stateValue;
    /// <summary>
    /// Coordinates stay as text, so a caller that needs numbers must parse latitude and longitude
    /// itself.
    /// </summary>
    private string latitudeValue;
    private string longitudeValue;

    public string Pincode
    {
      get
      {
        return this.pincodeValue;
      }
      set
      {
        this.pincodeValue = value;
      }
    }

    public string addressLine1
    {
      get
      {
        return this.addressLine1Value;
      }
      set
      {
        this.addressLine1Value = value;
      }
    }

    public string addressLine2
    {
      get
      {
        return this.addressLine2Value;
      }
      set
      {
        this.addressLine2Value = value;
      }
    }

    public string locality
    {
      get
      {
        return this.localityValue;
      }
      set
      {
        this.localityValue = value;
      }
    }

    public string city
    {
      get
      {
        return this.cityValue;
      }
      set
      {
        this.cityValue = value;
      }
    }

    public string state
    {
      get
      {
        return this.stateValue;
      }
      set
      {
        this.stateValue = value;
      }
    }

    public string latitude
    {
      get
      {
        return this.latitudeValue;
      }
      set
      {
        this.latitudeValue = value;
      }
    }

    public string longitude
    {
      get
      {
        return this.longitudeValue;
      }
      set
      {
        this.longitudeValue = value;
      }
    }

    /// <summary>
    /// Every property starts null, so readers must handle an address with any part missing.
    /// </summary>
    public IndonetworkShowroomAddress()
    {
    }
  }
}
