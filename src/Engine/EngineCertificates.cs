/*
 * Loads each database's certificates into its own branch of the comparer tree, then pairs the two
 * branches by name and marks each node equal, different or missing. CreateNodes must run before
 * FindEquivalentNodes, because the matching relies on fresh nodes that still hold the difference
 * state none. Progress and errors are reported through the parent engine's status object.
 */
using System;
using Microsoft.SqlServer.Management.Smo;
using DBCompare.Controls;

namespace DBCompare.Engine
{
  public class EngineCertificates
  {
    public EngineMain Parent;
    public EngineCertificates(EngineMain _em)
    {
      Parent = _em;
    }

    private void CreateNodes(Database db, myTreeNode tnParent)
    {
      int i = 0;
      // Clearing first lets a new comparison rebuild the branch without keeping earlier nodes.
      tnParent.Nodes.Clear();
      foreach (Certificate Certificate in db.Certificates)
      {
        Parent.comparintProcessStatus.IncProcessedObjects();
        myTreeNode tn = new myTreeNode(Certificate.Name, enumTreeNodeType.Certificate, Certificate);
        tnParent.Nodes.Add(tn);
        i++;
      }
      // Only Text gets the count; the node's Name is left unchanged.
      tnParent.Text = "Certificates (" + i + ")";
    }
    public void CreateNodes()
    {
      Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Certificate...");
      CreateNodes(Parent.oDb1, Parent.tvCommparer.tnCertificates1);
      CreateNodes(Parent.oDb2, Parent.tvCommparer.tnCertificates2);
    }

    public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
    {
      foreach (myTreeNode tnn1 in tnColl1.Nodes)
      {
        Parent.comparintProcessStatus.AddMessegeInQueue("    " + tnn1.Text);
        bool added = false;

        foreach (myTreeNode tnn2 in tnColl2.Nodes)
        {
          // Names match case-insensitively and the first match wins. IsEqual still compares names
          // exactly, so "Cert1" against "cert1" pairs the nodes but marks them Different.
          if (tnn1.Name.ToLower() == tnn2.Name.ToLower())
          {
            tnn1.EquivalentNode = tnn2;
            if (IsEqual(tnn1.smoObject, tnn2.smoObject))
            {
              tnn1.MyDifference = enumDifferenceType.equal;
              tnn2.MyDifference = enumDifferenceType.equal;
            }
            else
            {
              tnn1.MyDifference = enumDifferenceType.Different;
              tnn2.MyDifference = enumDifferenceType.Different;
            }
            added = true;
            break;
          }
        }
        if (!added)
        {
          tnn1.MyDifference = enumDifferenceType.notExist;
        }
      }
      //for collection2
      foreach (myTreeNode tnn2 in tnColl2.Nodes)
      {
        // Any second-side node still at none found no partner in the first loop, so it is marked
        // missing.
        if (tnn2.MyDifference == enumDifferenceType.none)
          tnn2.MyDifference = enumDifferenceType.notExist;
      }

      EngineMain.LineUpNodes(tnColl1, tnColl2);
    }

    public bool IsEqual(object ob1, object ob2)
    {
      Certificate c1 = (Certificate)ob1;
      Certificate c2 = (Certificate)ob2;
      if (c1 == c2) return true;

      // If reading a property throws, the error is reported and the certificates count as
      // different.
      bool result = true;
      // Starting with empty strings lets the error message be built even when reading Name itself
      // throws.
      string Name1 = "";
      string Name2 = "";

      try
      {
        Name1 = c1.Name;
        Name2 = c2.Name;
        result =
         (
           (
           c1.ActiveForServiceBrokerDialog == c2.ActiveForServiceBrokerDialog)
           && (c1.Owner == c2.Owner)
           && (c1.PrivateKeyEncryptionType == c2.PrivateKeyEncryptionType)
           && (c1.Issuer == c2.Issuer)
           && (c1.StartDate == c2.StartDate)
           && (c1.ExpirationDate == c2.ExpirationDate)
           && (c1.Subject == c2.Subject)
           && (c1.Name == c2.Name)
         );
      }
      catch (Exception ex)
      {
        result = false;
        Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Certificates (" + Name1 + ", " + Name2 + ").", ex.Message);
      }
      return result;
    }

  }
}
