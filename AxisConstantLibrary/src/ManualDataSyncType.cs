/*
 * Kinds of data a manual sync covers, numbered explicitly from 1 to 19, so 0 matches none of them.
 * Because each member has a fixed number, reordering members does not change their values.
 */
using System;

namespace AxisConstantLibrary
{
    public enum ManualDataSyncType
    {
        StoreData = 1,
        GiftCard = 2,
        Product = 3,
        Customer = 4,
        Range = 5,
        RangeLane = 6,
        RangeLaneReservation = 7,
        ClosedDay = 8,
        SalesOrder = 9,
        ClassType = 10,
        ClassDefinition = 11,
        ClassReservation = 12,
        Membership = 13,
        RangeBay = 14,
        MembershipMember = 15,
        MembershipIncentive = 16,
        MembershipIncentiveProduct = 17,
        MembershipIncentiveAttributeDescriptor = 18,
        SerialUPC = 19
    }
}
